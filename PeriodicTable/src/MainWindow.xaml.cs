/*
 * Drives a WPF periodic-table window of 118 buttons, where button n stands for the atom at
 * PTable.Atoms[n - 1]. The buttons are recolored by the view chosen in optionsComboBox, and legend
 * text boxes explain the colors. Fixed views paint hard-coded sets of buttons by atomic number.
 * The phase and density views instead compare each atom's data with a number from valueTextBox,
 * which the scroll bar also writes. CurrentTestValue is the shared state that tells the text and
 * scroll handlers whether to recolor and by which test, while hovering writes atom details to
 * infoTextBox unless a click has set Lock.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Text;
using PeriodicTable.Code;

namespace PeriodicTable
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Holds button1 through button118 in order, so the button at index i stands for atomic
        /// number i + 1. ColorAllByValue and ColorAll depend on this order, and the list is empty
        /// until PopulateButtonList runs.
        /// </summary>
        List<Button> ButtonList = new List<Button>();
        /// <summary>
        /// When true, hovering no longer replaces the text in infoTextBox. button_Click flips it
        /// and turns the info text red while it is set.
        /// </summary>
        bool Lock = false;
        /// <summary>
        /// Element data source. Its Atoms are indexed by atomic number minus one everywhere in this
        /// class, so it must hold at least 118 entries for the symbol labels and the value views.
        /// </summary>
        PT PTable = new PT();
        /// <summary>
        /// Names the test that the value text box and scroll bar drive; while it is None, typing or
        /// scrolling recolors nothing. Only ColorByPhases and ColorByDensity set a real test, and
        /// each combo selection resets it to None first.
        /// </summary>
        TestValue CurrentTestValue = TestValue.None;

        public MainWindow()
        {
            InitializeComponent();
            // ButtonList must be filled before any coloring that loops over it, since ColorAll and
            // ColorAllByValue over an empty list would change no button.
            PopulateButtonList();
            // Labels each button with its element symbol by reading Atoms[0] through Atoms[117]; a
            // shorter table makes this throw while the window is being built.
            ChangeButtonTextToSymbol();
            // Index 1 is the group view in the switch of optionsComboBox_SelectionChanged, which
            // runs when the selection changes, so the window starts out colored by group.
            optionsComboBox.SelectedIndex = 1;
        }

        /// <summary>
        /// Fills ButtonList in atomic-number order. The position of each Add is what ties a button
        /// to its atom in ColorAllByValue, so a button added out of order, or twice, would be
        /// colored with another atom's data.
        /// </summary>
        void PopulateButtonList()
        {
            ButtonList.Add(button1);
            ButtonList.Add(button2);
            ButtonList.Add(button3);
            ButtonList.Add(button4);
            ButtonList.Add(button5);
            ButtonList.Add(button6);
            ButtonList.Add(button7);
            ButtonList.Add(button8);
            ButtonList.Add(button9);
            ButtonList.Add(button10);
            ButtonList.Add(button11);
            ButtonList.Add(button12);
            ButtonList.Add(button13);
            ButtonList.Add(button14);
            ButtonList.Add(button15);
            ButtonList.Add(button16);
            ButtonList.Add(button17);
            ButtonList.Add(button18);
            ButtonList.Add(button19);
            ButtonList.Add(button20);
            ButtonList.Add(button21);
            ButtonList.Add(button22);
            ButtonList.Add(button23);
            ButtonList.Add(button24);
            ButtonList.Add(button25);
            ButtonList.Add(button26);
            ButtonList.Add(button27);
            ButtonList.Add(button28);
            ButtonList.Add(button29);
            ButtonList.Add(button30);
            ButtonList.Add(button31);
            ButtonList.Add(button32);
            ButtonList.Add(button33);
            ButtonList.Add(button34);
            ButtonList.Add(button35);
            ButtonList.Add(button36);
            ButtonList.Add(button37);
            ButtonList.Add(button38);
            ButtonList.Add(button39);
            ButtonList.Add(button40);
            ButtonList.Add(button41);
            ButtonList.Add(button42);
            ButtonList.Add(button43);
            ButtonList.Add(button44);
            ButtonList.Add(button45);
            ButtonList.Add(button46);
            ButtonList.Add(button47);
            ButtonList.Add(button48);
            ButtonList.Add(button49);
            ButtonList.Add(button50);
            ButtonList.Add(button51);
            ButtonList.Add(button52);
            ButtonList.Add(button53);
            ButtonList.Add(button54);
            ButtonList.Add(button55);
            ButtonList.Add(button56);
            ButtonList.Add(button57);
            ButtonList.Add(button58);
            ButtonList.Add(button59);
            ButtonList.Add(button60);
            ButtonList.Add(button61);
            ButtonList.Add(button62);
            ButtonList.Add(button63);
            ButtonList.Add(button64);
            ButtonList.Add(button65);
            ButtonList.Add(button66);
            ButtonList.Add(button67);
            ButtonList.Add(button68);
            ButtonList.Add(button69);
            ButtonList.Add(button70);
            ButtonList.Add(button71);
            ButtonList.Add(button72);
            ButtonList.Add(button73);
            ButtonList.Add(button74);
            ButtonList.Add(button75);
            ButtonList.Add(button76);
            ButtonList.Add(button77);
            ButtonList.Add(button78);
            ButtonList.Add(button79);
            ButtonList.Add(button80);
            ButtonList.Add(button81);
            ButtonList.Add(button82);
            ButtonList.Add(button83);
            ButtonList.Add(button84);
            ButtonList.Add(button85);
            ButtonList.Add(button86);
            ButtonList.Add(button87);
            ButtonList.Add(button88);
            ButtonList.Add(button89);
            ButtonList.Add(button90);
            ButtonList.Add(button91);
            ButtonList.Add(button92);
            ButtonList.Add(button93);
            ButtonList.Add(button94);
            ButtonList.Add(button95);
            ButtonList.Add(button96);
            ButtonList.Add(button97);
            ButtonList.Add(button98);
            ButtonList.Add(button99);
            ButtonList.Add(button100);
            ButtonList.Add(button101);
            ButtonList.Add(button102);
            ButtonList.Add(button103);
            ButtonList.Add(button104);
            ButtonList.Add(button105);
            ButtonList.Add(button106);
            ButtonList.Add(button107);
            ButtonList.Add(button108);
            ButtonList.Add(button109);
            ButtonList.Add(button110);
            ButtonList.Add(button111);
            ButtonList.Add(button112);
            ButtonList.Add(button113);
            ButtonList.Add(button114);
            ButtonList.Add(button115);
            ButtonList.Add(button116);
            ButtonList.Add(button117);
            ButtonList.Add(button118);
        }

        /// <summary>
        /// Writes the same content x to every button from button1 through button112, replacing
        /// whatever symbol or number label was there.
        /// </summary>
        void ChangeButtonText(string x)
        {
            button1.Content = x;
            button2.Content = x;
            button3.Content = x;
            button4.Content = x;
            button5.Content = x;
            button6.Content = x;
            button7.Content = x;
            button8.Content = x;
            button9.Content = x;
            button10.Content = x;
            button11.Content = x;
            button12.Content = x;
            button13.Content = x;
            button14.Content = x;
            button15.Content = x;
            button16.Content = x;
            button17.Content = x;
            button18.Content = x;
            button19.Content = x;
            button20.Content = x;
            button21.Content = x;
            button22.Content = x;
            button23.Content = x;
            button24.Content = x;
            button25.Content = x;
            button26.Content = x;
            button27.Content = x;
            button28.Content = x;
            button29.Content = x;
            button30.Content = x;
            button31.Content = x;
            button32.Content = x;
            button33.Content = x;
            button34.Content = x;
            button35.Content = x;
            button36.Content = x;
            button37.Content = x;
            button38.Content = x;
            button39.Content = x;
            button40.Content = x;
            button41.Content = x;
            button42.Content = x;
            button43.Content = x;
            button44.Content = x;
            button45.Content = x;
            button46.Content = x;
            button47.Content = x;
            button48.Content = x;
            button49.Content = x;
            button50.Content = x;
            button51.Content = x;
            button52.Content = x;
            button53.Content = x;
            button54.Content = x;
            button55.Content = x;
            button56.Content = x;
            button57.Content = x;
            button58.Content = x;
            button59.Content = x;
            button60.Content = x;
            button61.Content = x;
            button62.Content = x;
            button63.Content = x;
            button64.Content = x;
            button65.Content = x;
            button66.Content = x;
            button67.Content = x;
            button68.Content = x;
            button69.Content = x;
            button70.Content = x;
            button71.Content = x;
            button72.Content = x;
            button73.Content = x;
            button74.Content = x;
            button75.Content = x;
            button76.Content = x;
            button77.Content = x;
            button78.Content = x;
            button79.Content = x;
            button80.Content = x;
            button81.Content = x;
            button82.Content = x;
            button83.Content = x;
            button84.Content = x;
            button85.Content = x;
            button86.Content = x;
            button87.Content = x;
            button88.Content = x;
            button89.Content = x;
            button90.Content = x;
            button91.Content = x;
            button92.Content = x;
            button93.Content = x;
            button94.Content = x;
            button95.Content = x;
            button96.Content = x;
            button97.Content = x;
            button98.Content = x;
            button99.Content = x;
            button100.Content = x;
            button101.Content = x;
            button102.Content = x;
            button103.Content = x;
            button104.Content = x;
            button105.Content = x;
            button106.Content = x;
            button107.Content = x;
            button108.Content = x;
            button109.Content = x;
            button110.Content = x;
            button111.Content = x;
            button112.Content = x;
        }

        /// <summary>
        /// Shows each element's symbol by copying PTable.Atoms[n - 1].Symbol onto button n, for n
        /// from 1 to 118. The constructor calls it once, so later changes to the atom data do not
        /// reach the labels by themselves.
        /// </summary>
        void ChangeButtonTextToSymbol()
        {
            button1.Content = PTable.Atoms[0].Symbol;
            button2.Content = PTable.Atoms[1].Symbol;
            button3.Content = PTable.Atoms[2].Symbol;
            button4.Content = PTable.Atoms[3].Symbol;
            button5.Content = PTable.Atoms[4].Symbol;
            button6.Content = PTable.Atoms[5].Symbol;
            button7.Content = PTable.Atoms[6].Symbol;
            button8.Content = PTable.Atoms[7].Symbol;
            button9.Content = PTable.Atoms[8].Symbol;
            button10.Content = PTable.Atoms[9].Symbol;
            button11.Content = PTable.Atoms[10].Symbol;
            button12.Content = PTable.Atoms[11].Symbol;
            button13.Content = PTable.Atoms[12].Symbol;
            button14.Content = PTable.Atoms[13].Symbol;
            button15.Content = PTable.Atoms[14].Symbol;
            button16.Content = PTable.Atoms[15].Symbol;
            button17.Content = PTable.Atoms[16].Symbol;
            button18.Content = PTable.Atoms[17].Symbol;
            button19.Content = PTable.Atoms[18].Symbol;
            button20.Content = PTable.Atoms[19].Symbol;
            button21.Content = PTable.Atoms[20].Symbol;
            button22.Content = PTable.Atoms[21].Symbol;
            button23.Content = PTable.Atoms[22].Symbol;
            button24.Content = PTable.Atoms[23].Symbol;
            button25.Content = PTable.Atoms[24].Symbol;
            button26.Content = PTable.Atoms[25].Symbol;
            button27.Content = PTable.Atoms[26].Symbol;
            button28.Content = PTable.Atoms[27].Symbol;
            button29.Content = PTable.Atoms[28].Symbol;
            button30.Content = PTable.Atoms[29].Symbol;
            button31.Content = PTable.Atoms[30].Symbol;
            button32.Content = PTable.Atoms[31].Symbol;
            button33.Content = PTable.Atoms[32].Symbol;
            button34.Content = PTable.Atoms[33].Symbol;
            button35.Content = PTable.Atoms[34].Symbol;
            button36.Content = PTable.Atoms[35].Symbol;
            button37.Content = PTable.Atoms[36].Symbol;
            button38.Content = PTable.Atoms[37].Symbol;
            button39.Content = PTable.Atoms[38].Symbol;
            button40.Content = PTable.Atoms[39].Symbol;
            button41.Content = PTable.Atoms[40].Symbol;
            button42.Content = PTable.Atoms[41].Symbol;
            button43.Content = PTable.Atoms[42].Symbol;
            button44.Content = PTable.Atoms[43].Symbol;
            button45.Content = PTable.Atoms[44].Symbol;
            button46.Content = PTable.Atoms[45].Symbol;
            button47.Content = PTable.Atoms[46].Symbol;
            button48.Content = PTable.Atoms[47].Symbol;
            button49.Content = PTable.Atoms[48].Symbol;
            button50.Content = PTable.Atoms[49].Symbol;
            button51.Content = PTable.Atoms[50].Symbol;
            button52.Content = PTable.Atoms[51].Symbol;
            button53.Content = PTable.Atoms[52].Symbol;
            button54.Content = PTable.Atoms[53].Symbol;
            button55.Content = PTable.Atoms[54].Symbol;
            button56.Content = PTable.Atoms[55].Symbol;
            button57.Content = PTable.Atoms[56].Symbol;
            button58.Content = PTable.Atoms[57].Symbol;
            button59.Content = PTable.Atoms[58].Symbol;
            button60.Content = PTable.Atoms[59].Symbol;
            button61.Content = PTable.Atoms[60].Symbol;
            button62.Content = PTable.Atoms[61].Symbol;
            button63.Content = PTable.Atoms[62].Symbol;
            button64.Content = PTable.Atoms[63].Symbol;
            button65.Content = PTable.Atoms[64].Symbol;
            button66.Content = PTable.Atoms[65].Symbol;
            button67.Content = PTable.Atoms[66].Symbol;
            button68.Content = PTable.Atoms[67].Symbol;
            button69.Content = PTable.Atoms[68].Symbol;
            button70.Content = PTable.Atoms[69].Symbol;
            button71.Content = PTable.Atoms[70].Symbol;
            button72.Content = PTable.Atoms[71].Symbol;
            button73.Content = PTable.Atoms[72].Symbol;
            button74.Content = PTable.Atoms[73].Symbol;
            button75.Content = PTable.Atoms[74].Symbol;
            button76.Content = PTable.Atoms[75].Symbol;
            button77.Content = PTable.Atoms[76].Symbol;
            button78.Content = PTable.Atoms[77].Symbol;
            button79.Content = PTable.Atoms[78].Symbol;
            button80.Content = PTable.Atoms[79].Symbol;
            button81.Content = PTable.Atoms[80].Symbol;
            button82.Content = PTable.Atoms[81].Symbol;
            button83.Content = PTable.Atoms[82].Symbol;
            button84.Content = PTable.Atoms[83].Symbol;
            button85.Content = PTable.Atoms[84].Symbol;
            button86.Content = PTable.Atoms[85].Symbol;
            button87.Content = PTable.Atoms[86].Symbol;
            button88.Content = PTable.Atoms[87].Symbol;
            button89.Content = PTable.Atoms[88].Symbol;
            button90.Content = PTable.Atoms[89].Symbol;
            button91.Content = PTable.Atoms[90].Symbol;
            button92.Content = PTable.Atoms[91].Symbol;
            button93.Content = PTable.Atoms[92].Symbol;
            button94.Content = PTable.Atoms[93].Symbol;
            button95.Content = PTable.Atoms[94].Symbol;
            button96.Content = PTable.Atoms[95].Symbol;
            button97.Content = PTable.Atoms[96].Symbol;
            button98.Content = PTable.Atoms[97].Symbol;
            button99.Content = PTable.Atoms[98].Symbol;
            button100.Content = PTable.Atoms[99].Symbol;
            button101.Content = PTable.Atoms[100].Symbol;
            button102.Content = PTable.Atoms[101].Symbol;
            button103.Content = PTable.Atoms[102].Symbol;
            button104.Content = PTable.Atoms[103].Symbol;
            button105.Content = PTable.Atoms[104].Symbol;
            button106.Content = PTable.Atoms[105].Symbol;
            button107.Content = PTable.Atoms[106].Symbol;
            button108.Content = PTable.Atoms[107].Symbol;
            button109.Content = PTable.Atoms[108].Symbol;
            button110.Content = PTable.Atoms[109].Symbol;
            button111.Content = PTable.Atoms[110].Symbol;
            button112.Content = PTable.Atoms[111].Symbol;
            button113.Content = PTable.Atoms[112].Symbol;
            button114.Content = PTable.Atoms[113].Symbol;
            button115.Content = PTable.Atoms[114].Symbol;
            button116.Content = PTable.Atoms[115].Symbol;
            button117.Content = PTable.Atoms[116].Symbol;
            button118.Content = PTable.Atoms[117].Symbol;
        }

        /// <summary>
        /// Labels button1 through button112 with their atomic numbers as fixed strings rather than
        /// values read from PTable, so these labels do not follow the atom data.
        /// </summary>
        void ChangeButtonTextToNumber()
        {
            button1.Content = "1";
            button2.Content = "2";
            button3.Content = "3";
            button4.Content = "4";
            button5.Content = "5";
            button6.Content = "6";
            button7.Content = "7";
            button8.Content = "8";
            button9.Content = "9";
            button10.Content = "10";
            button11.Content = "11";
            button12.Content = "12";
            button13.Content = "13";
            button14.Content = "14";
            button15.Content = "15";
            button16.Content = "16";
            button17.Content = "17";
            button18.Content = "18";
            button19.Content = "19";
            button20.Content = "20";
            button21.Content = "21";
            button22.Content = "22";
            button23.Content = "23";
            button24.Content = "24";
            button25.Content = "25";
            button26.Content = "26";
            button27.Content = "27";
            button28.Content = "28";
            button29.Content = "29";
            button30.Content = "30";
            button31.Content = "31";
            button32.Content = "32";
            button33.Content = "33";
            button34.Content = "34";
            button35.Content = "35";
            button36.Content = "36";
            button37.Content = "37";
            button38.Content = "38";
            button39.Content = "39";
            button40.Content = "40";
            button41.Content = "41";
            button42.Content = "42";
            button43.Content = "43";
            button44.Content = "44";
            button45.Content = "45";
            button46.Content = "46";
            button47.Content = "47";
            button48.Content = "48";
            button49.Content = "49";
            button50.Content = "50";
            button51.Content = "51";
            button52.Content = "52";
            button53.Content = "53";
            button54.Content = "54";
            button55.Content = "55";
            button56.Content = "56";
            button57.Content = "57";
            button58.Content = "58";
            button59.Content = "59";
            button60.Content = "60";
            button61.Content = "61";
            button62.Content = "62";
            button63.Content = "63";
            button64.Content = "64";
            button65.Content = "65";
            button66.Content = "66";
            button67.Content = "67";
            button68.Content = "68";
            button69.Content = "69";
            button70.Content = "70";
            button71.Content = "71";
            button72.Content = "72";
            button73.Content = "73";
            button74.Content = "74";
            button75.Content = "75";
            button76.Content = "76";
            button77.Content = "77";
            button78.Content = "78";
            button79.Content = "79";
            button80.Content = "80";
            button81.Content = "81";
            button82.Content = "82";
            button83.Content = "83";
            button84.Content = "84";
            button85.Content = "85";
            button86.Content = "86";
            button87.Content = "87";
            button88.Content = "88";
            button89.Content = "89";
            button90.Content = "90";
            button91.Content = "91";
            button92.Content = "92";
            button93.Content = "93";
            button94.Content = "94";
            button95.Content = "95";
            button96.Content = "96";
            button97.Content = "97";
            button98.Content = "98";
            button99.Content = "99";
            button100.Content = "100";
            button101.Content = "101";
            button102.Content = "102";
            button103.Content = "103";
            button104.Content = "104";
            button105.Content = "105";
            button106.Content = "106";
            button107.Content = "107";
            button108.Content = "108";
            button109.Content = "109";
            button110.Content = "110";
            button111.Content = "111";
            button112.Content = "112";
        }

        /// <summary>
        /// Menu choice 0 returns every listed button to the default control color instead of the
        /// white laid down by the selection handler. No legend box is shown, because the handler
        /// has already hidden them all.
        /// </summary>
        void None()
        {
            ColorReset();
        }

        /// <summary>
        /// Menu choice 1 paints ten groups and fills legend boxes 1 to 9. Call order matters where
        /// sets share a button: button71 is in both the transition and lanthanide sets, and
        /// button103 in both the transition and actinide sets, so the later lanthanide and actinide
        /// calls decide their colors. Both series share GREY_BLUE_DARK under one 'Rare Earth
        /// Elements' legend.
        /// </summary>
        void ColorByGroup()
        {
            ColorNonMetals(ColorTool.GREEN);
            ColorAlkaliMetals(ColorTool.YELLOW);
            ColorAlkalineEarthMetals(ColorTool.RED_PALE);
            ColorMetalloids(ColorTool.BROWN_WOOD);
            ColorOtherMetals(ColorTool.BROWN_WOOD_LIGHT);
            ColorHalogens(ColorTool.PURPLE);
            ColorNobleGases(ColorTool.SKY2);
            ColorTransitionMetals(ColorTool.GREY_BLUE);
            ColorLanthanideSeries(ColorTool.GREY_BLUE_DARK);
            ColorActinideSeries(ColorTool.GREY_BLUE_DARK);
            ActivateBox(textBox1, ColorTool.GREEN, "Non-metals");
            ActivateBox(textBox2, ColorTool.YELLOW, "Alkali Metals");
            ActivateBox(textBox3, ColorTool.RED_PALE, "Alkaline Earth Metals");
            ActivateBox(textBox4, ColorTool.BROWN_WOOD, "Metalloids");
            ActivateBox(textBox5, ColorTool.BROWN_WOOD_LIGHT, "Other Metals");
            ActivateBox(textBox6, ColorTool.PURPLE, "Halogens");
            ActivateBox(textBox7, ColorTool.SKY2, "Noble Gases");
            ActivateBox(textBox8, ColorTool.GREY_BLUE, "Transition Metals");
            ActivateBox(textBox9, ColorTool.GREY_BLUE_DARK, "Rare Earth Elements");
        }

        /// <summary>
        /// Menu choice 2 paints the same way as ColorByGroup, with three differences. The
        /// lanthanides get GREY_PURPLE with their own legend, the actinides keep GREY_BLUE_DARK
        /// under a tenth legend box, and the other-metals caption reads 'Post-transition Metals'.
        /// Call order again makes button71 and button103 take the series colors.
        /// </summary>
        void ColorByGroup2()
        {
            ColorNonMetals(ColorTool.GREEN);
            ColorAlkaliMetals(ColorTool.YELLOW);
            ColorAlkalineEarthMetals(ColorTool.RED_PALE);
            ColorMetalloids(ColorTool.BROWN_WOOD);
            ColorOtherMetals(ColorTool.BROWN_WOOD_LIGHT);
            ColorHalogens(ColorTool.PURPLE);
            ColorNobleGases(ColorTool.SKY2);
            ColorTransitionMetals(ColorTool.GREY_BLUE);
            ColorLanthanideSeries(ColorTool.GREY_PURPLE);
            ColorActinideSeries(ColorTool.GREY_BLUE_DARK);
            ActivateBox(textBox1, ColorTool.GREEN, "Non-metals");
            ActivateBox(textBox2, ColorTool.YELLOW, "Alkali Metals");
            ActivateBox(textBox3, ColorTool.RED_PALE, "Alkaline Earth Metals");
            ActivateBox(textBox4, ColorTool.BROWN_WOOD, "Metalloids");
            ActivateBox(textBox5, ColorTool.BROWN_WOOD_LIGHT, "Post-transition Metals");
            ActivateBox(textBox6, ColorTool.PURPLE, "Halogens");
            ActivateBox(textBox7, ColorTool.SKY2, "Noble Gases");
            ActivateBox(textBox8, ColorTool.GREY_BLUE, "Transition Metals");
            ActivateBox(textBox9, ColorTool.GREY_PURPLE, "Lanthanide Series");
            ActivateBox(textBox10, ColorTool.GREY_BLUE_DARK, "Actinide Series");
        }

        /// <summary>
        /// Menu choice 4 switches to the phase test, where the scroll bar picks a temperature
        /// between 0 and 6000 Kelvin.
        /// </summary>
        void ColorByPhases()
        {
            // Set before the scroll bar is touched, so that value events fired by the changes
            // below already recolor by phase instead of doing nothing.
            CurrentTestValue = TestValue.Phase;
            unitTypeLabel.Content = "Kelvin";
            // Changing Maximum and Minimum can coerce the current Value into the new range and
            // raise ValueChanged with an in-between number. The final Value assignment below
            // overrides whatever that wrote.
            valueScrollBar.Maximum = (double)6000;
            valueScrollBar.Minimum = (double)0;
            valueScrollBar.LargeChange = (double)50;
            valueScrollBar.ViewportSize = (double)200;
            // The bar is read inverted: scrollBar_ValueChanged turns Value v into Maximum -
            // round(v), so 6000 - 315 = 5685 puts 315 Kelvin into valueTextBox.
            valueScrollBar.Value = valueScrollBar.Maximum - (double)315;
            // Colors explicitly because the Value assignment raises no change event when the bar
            // already sits at 5685, for instance when this view is picked twice. In that case it
            // uses whatever number valueTextBox holds.
            ColorPhases();
            // Legend boxes 1 to 3 carry the same three colors that ColorPhases(int, double)
            // returns for gas, liquid and solid.
            ActivateBox(textBox1, ColorTool.BLUE_LIGHT, "Gas");
            ActivateBox(textBox2, ColorTool.BLUE_MEDIUM, "Liquid");
            ActivateBox(textBox3, ColorTool.BLUE_DARK, "Solid");
        }

        /// <summary>
        /// Menu choice 5 switches to the density test, with a 0 to 28 g/cm³ range on the scroll
        /// bar.
        /// </summary>
        void ColorByDensity()
        {
            // Like the phase view, the test is set first so that value events raised by the range
            // changes below recolor by density.
            CurrentTestValue = TestValue.Density;
            unitTypeLabel.Content = "g/cm\u00b3";
            valueScrollBar.Maximum = (double)28;
            valueScrollBar.Minimum = (double)0;
            valueScrollBar.LargeChange = (double)4;
            valueScrollBar.ViewportSize = (double)4;
            // With the inverted reading, Value 28 - 1 = 27 writes 1 into valueTextBox, so atoms
            // start out compared against a density of 1 g/cm³.
            valueScrollBar.Value = valueScrollBar.Maximum - (double)1;
            // Colors directly in case the Value assignment caused no change event.
            ColorDensity();
            // Float matches BLUE_LIGHT, which is returned when an atom's density is at or below
            // the chosen value. Sink matches BLUE_DARK, which is returned when the density is
            // above it.
            ActivateBox(textBox9, ColorTool.BLUE_LIGHT, "Float");
            ActivateBox(textBox10, ColorTool.BLUE_DARK, "Sink");
        }

        /// <summary>
        /// Menu choice 7 sorts the table into metals, metalloids and non-metals by reusing the
        /// group painters with only three colors. The transition metals and both series all get
        /// GREY_BLUE, so the shared buttons 71 and 103 look the same whichever call runs last.
        /// Metalloids are painted white, matching the selection handler's background, and legend
        /// box 2 is white to match.
        /// </summary>
        void ColorAllMetallicElement()
        {
            ColorNonMetals(ColorTool.BROWN_WOOD);
            ColorHalogens(ColorTool.BROWN_WOOD);
            ColorNobleGases(ColorTool.BROWN_WOOD);
            ColorMetalloids(System.Windows.Media.Colors.White);
            ColorAlkaliMetals(ColorTool.GREY_BLUE);
            ColorAlkalineEarthMetals(ColorTool.GREY_BLUE);
            ColorOtherMetals(ColorTool.GREY_BLUE);
            ColorTransitionMetals(ColorTool.GREY_BLUE);
            ColorLanthanideSeries(ColorTool.GREY_BLUE);
            ColorActinideSeries(ColorTool.GREY_BLUE);
            ActivateBox(textBox1, ColorTool.GREY_BLUE, "Metals");
            ActivateBox(textBox2, System.Windows.Media.Colors.White, "Metalloids");
            ActivateBox(textBox3, ColorTool.BROWN_WOOD, "Not a metal");
        }

        /// <summary>
        /// Each group painter builds one brush and assigns it to every button in its hard-coded
        /// list. Button numbers are atomic numbers, so changing group membership means editing
        /// these lists.
        /// </summary>
        void ColorNonMetals(Color x)
        {
            SolidColorBrush color = new SolidColorBrush(x);
            button1.Background = color;
            button6.Background = color;
            button7.Background = color;
            button8.Background = color;
            button15.Background = color;
            button16.Background = color;
            button34.Background = color;
        }

        void ColorAlkaliMetals(Color x)
        {
            SolidColorBrush color = new SolidColorBrush(x);
            button3.Background = color;
            button11.Background = color;
            button19.Background = color;
            button37.Background = color;
            button55.Background = color;
            button87.Background = color;
        }

        void ColorAlkalineEarthMetals(Color x)
        {
            SolidColorBrush color = new SolidColorBrush(x);
            button4.Background = color;
            button12.Background = color;
            button20.Background = color;
            button38.Background = color;
            button56.Background = color;
            button88.Background = color;
        }

        /// <summary>
        /// The metalloid list includes button117, which is the only period-7 button outside the
        /// transition and actinide painters that this method sets.
        /// </summary>
        void ColorMetalloids(Color x)
        {
            SolidColorBrush color = new SolidColorBrush(x);
            button5.Background = color;
            button14.Background = color;
            button32.Background = color;
            button33.Background = color;
            button51.Background = color;
            button52.Background = color;
            button84.Background = color;
            button117.Background = color;
        }

        /// <summary>
        /// Covers 13, 31, 49, 50 and 81 to 83, plus 113 to 116 from period 7; none of these buttons
        /// is touched by any other group painter.
        /// </summary>
        void ColorOtherMetals(Color x)
        {
            SolidColorBrush color = new SolidColorBrush(x);
            button13.Background = color;
            button31.Background = color;
            button49.Background = color;
            button50.Background = color;
            button81.Background = color;
            button82.Background = color;
            button83.Background = color;
            button113.Background = color;
            button114.Background = color;
            button115.Background = color;
            button116.Background = color;
        }

        void ColorHalogens(Color x)
        {
            SolidColorBrush color = new SolidColorBrush(x);
            button9.Background = color;
            button17.Background = color;
            button35.Background = color;
            button53.Background = color;
            button85.Background = color;
        }

        void ColorNobleGases(Color x)
        {
            SolidColorBrush color = new SolidColorBrush(x);
            button2.Background = color;
            button10.Background = color;
            button18.Background = color;
            button36.Background = color;
            button54.Background = color;
            button86.Background = color;
            button118.Background = color;
        }

        /// <summary>
        /// Covers ten buttons in each of periods 4 to 7. The period 6 and 7 runs start at 71 and
        /// 103, which the lanthanide and actinide painters also cover, so when both kinds run, the
        /// later call's color stays on those two buttons.
        /// </summary>
        void ColorTransitionMetals(Color x)
        {
            SolidColorBrush color = new SolidColorBrush(x);

            // Period 4
            button21.Background = color;
            button22.Background = color;
            button23.Background = color;
            button24.Background = color;
            button25.Background = color;
            button26.Background = color;
            button27.Background = color;
            button28.Background = color;
            button29.Background = color;
            button30.Background = color;

            // Period 5
            button39.Background = color;
            button40.Background = color;
            button41.Background = color;
            button42.Background = color;
            button43.Background = color;
            button44.Background = color;
            button45.Background = color;
            button46.Background = color;
            button47.Background = color;
            button48.Background = color;

            // Period 6
            button71.Background = color;
            button72.Background = color;
            button73.Background = color;
            button74.Background = color;
            button75.Background = color;
            button76.Background = color;
            button77.Background = color;
            button78.Background = color;
            button79.Background = color;
            button80.Background = color;

            // Period 7
            button103.Background = color;
            button104.Background = color;
            button105.Background = color;
            button106.Background = color;
            button107.Background = color;
            button108.Background = color;
            button109.Background = color;
            button110.Background = color;
            button111.Background = color;
            button112.Background = color;
        }

        /// <summary>
        /// Paints the fifteen buttons 57 through 71, overlapping the transition set at button71.
        /// </summary>
        void ColorLanthanideSeries(Color x)
        {
            SolidColorBrush color = new SolidColorBrush(x);
            button57.Background = color;
            button58.Background = color;
            button59.Background = color;
            button60.Background = color;
            button61.Background = color;
            button62.Background = color;
            button63.Background = color;
            button64.Background = color;
            button65.Background = color;
            button66.Background = color;
            button67.Background = color;
            button68.Background = color;
            button69.Background = color;
            button70.Background = color;
            button71.Background = color;
        }

        /// <summary>
        /// Paints the fifteen buttons 89 through 103, overlapping the transition set at button103.
        /// </summary>
        void ColorActinideSeries(Color x)
        {
            SolidColorBrush color = new SolidColorBrush(x);
            button89.Background = color;
            button90.Background = color;
            button91.Background = color;
            button92.Background = color;
            button93.Background = color;
            button94.Background = color;
            button95.Background = color;
            button96.Background = color;
            button97.Background = color;
            button98.Background = color;
            button99.Background = color;
            button100.Background = color;
            button101.Background = color;
            button102.Background = color;
            button103.Background = color;
        }

        /// <summary>
        /// Reads the temperature from valueTextBox, which the user can type into or the scroll bar
        /// can fill, and recolors all 118 buttons. If double.TryParse rejects the text under the
        /// current culture, for example when the box is empty, a message box appears and the colors
        /// stay as they were.
        /// </summary>
        void ColorPhases()
        {
            double kelvin = 0;
            if(double.TryParse(valueTextBox.Text, out kelvin))
            {
                ColorAllByValue(kelvin, TestValue.Phase);
            }
            else
            {
                MessageBox.Show("Value is not a number.");
            }
        }

        /// <summary>
        /// Density counterpart of the parameterless ColorPhases: it parses valueTextBox the same
        /// way and leaves the colors unchanged on failure. Because the text handler calls it on
        /// every edit, any edit that leaves the text unparsable shows the message.
        /// </summary>
        void ColorDensity()
        {
            double density = 0;
            if(double.TryParse(valueTextBox.Text, out density))
            {
                ColorAllByValue(density, TestValue.Density);
            }
            else
            {
                MessageBox.Show("Value is not a number.");
            }
        }

        /// <summary>
        /// Walks ButtonList by position and passes i + 1 as the atomic number, so index 0 (button1)
        /// is tested against Atoms[0]. An atom lookup past the end of Atoms throws.
        /// </summary>
        void ColorAllByValue(double value, TestValue test)
        {
            for (int i = 0; i < ButtonList.Count; i++)
            {
                ButtonList[i].Background = ColorByAtomValues(i + 1, value, test);
            }
        }

        /// <summary>
        /// Dispatches on the test. For TestValue.None or any other value it returns null, and
        /// assigning that as a Background leaves the button with no brush.
        /// </summary>
        Brush ColorByAtomValues(int atomNumber, double value, TestValue test)
        {
            if (test == TestValue.Phase)
            {
                return ColorPhases(atomNumber, value);
            }
            else if (test == TestValue.Density)
            {
                return ColorDensity(atomNumber, value);
            }

            return null;
        }

        /// <summary>
        /// Picks the phase at the given temperature by testing boiling point first. At or above
        /// boiling is gas (light), otherwise at or above melting is liquid (medium), otherwise
        /// below melting is solid (dark). For an atom melting at 300 and boiling at 2000, 315 K
        /// gives liquid and 2500 K gives gas.
        /// </summary>
        Brush ColorPhases(int atomNumber, double kelvin)
        {
            Atom atom = PTable.Atoms[atomNumber - 1];
            if(atom.BoilingPoint <= kelvin)
            {
                return new SolidColorBrush(ColorTool.BLUE_LIGHT);
            }
            else if(atom.MeltingPoint <= kelvin)
            {
                return new SolidColorBrush(ColorTool.BLUE_MEDIUM);
            }
            else if(atom.MeltingPoint > kelvin)
            {
                return new SolidColorBrush(ColorTool.BLUE_DARK);
            }
            // MeltingPoint is nullable, as AtomInfo's HasValue check shows, and a comparison with
            // a missing value is false. An atom lacking the needed points therefore falls through
            // all three tests and ends here as white.
            return new SolidColorBrush(Colors.White);
        }

        /// <summary>
        /// Compares the atom's density with the chosen value: above it, the atom sinks (dark); at
        /// or below it, the atom floats (light). With the default value 1, an atom of density 2.7
        /// is dark and one of 0.5 is light.
        /// </summary>
        Brush ColorDensity(int atomNumber, double density)
        {
            Atom atom = PTable.Atoms[atomNumber - 1];
            if(atom.Density.Value > density)
            {
                return new SolidColorBrush(ColorTool.BLUE_DARK);
            }
            else if(atom.Density.Value <= density)
            {
                return new SolidColorBrush(ColorTool.BLUE_LIGHT);
            }
            // Density.Value is nullable, as AtomInfo's HasValue check shows. An atom without a
            // density fails both comparisons above and reaches this white brush.
            return new SolidColorBrush(Colors.White);
        }

        /// <summary>
        /// Menu choice 8 paints naturally occurring elements green and fills a single legend box.
        /// </summary>
        void ColorNatural()
        {
            ColorNaturalElements();
            ActivateBox(textBox9, ColorTool.GREEN, "Natural");
        }

        /// <summary>
        /// Sets every button from 1 to 118 itself, so it needs no earlier whiteout. Buttons 1 to 92
        /// are green except 43 and 61, which are white along with 93 onward, matching the text of
        /// NaturalElementsDescription.
        /// </summary>
        void ColorNaturalElements()
        {
            SolidColorBrush naturalColor = new SolidColorBrush(ColorTool.GREEN);
            SolidColorBrush notNaturalColor = new SolidColorBrush(Colors.White);

            // Period 1
            button1.Background = naturalColor;
            button2.Background = naturalColor;

            // Period 2
            button3.Background = naturalColor;
            button4.Background = naturalColor;
            button5.Background = naturalColor;
            button6.Background = naturalColor;
            button7.Background = naturalColor;
            button8.Background = naturalColor;
            button9.Background = naturalColor;
            button10.Background = naturalColor;

            // Period 3
            button11.Background = naturalColor;
            button12.Background = naturalColor;
            button13.Background = naturalColor;
            button14.Background = naturalColor;
            button15.Background = naturalColor;
            button16.Background = naturalColor;
            button17.Background = naturalColor;
            button18.Background = naturalColor;

            // Period 4
            button19.Background = naturalColor;
            button20.Background = naturalColor;
            button21.Background = naturalColor;
            button22.Background = naturalColor;
            button23.Background = naturalColor;
            button24.Background = naturalColor;
            button25.Background = naturalColor;
            button26.Background = naturalColor;
            button27.Background = naturalColor;
            button28.Background = naturalColor;
            button29.Background = naturalColor;
            button30.Background = naturalColor;
            button31.Background = naturalColor;
            button32.Background = naturalColor;
            button33.Background = naturalColor;
            button34.Background = naturalColor;
            button35.Background = naturalColor;
            button36.Background = naturalColor;

            // Period 5
            button37.Background = naturalColor;
            button38.Background = naturalColor;
            button39.Background = naturalColor;
            button40.Background = naturalColor;
            button41.Background = naturalColor;
            button42.Background = naturalColor;
            button43.Background = notNaturalColor;
            button44.Background = naturalColor;
            button45.Background = naturalColor;
            button46.Background = naturalColor;
            button47.Background = naturalColor;
            button48.Background = naturalColor;
            button49.Background = naturalColor;
            button50.Background = naturalColor;
            button51.Background = naturalColor;
            button52.Background = naturalColor;
            button53.Background = naturalColor;
            button54.Background = naturalColor;

            // Period 6
            button55.Background = naturalColor;
            button56.Background = naturalColor;
            button57.Background = naturalColor;
            button58.Background = naturalColor;
            button59.Background = naturalColor;
            button60.Background = naturalColor;
            button61.Background = notNaturalColor;
            button62.Background = naturalColor;
            button63.Background = naturalColor;
            button64.Background = naturalColor;
            button65.Background = naturalColor;
            button66.Background = naturalColor;
            button67.Background = naturalColor;
            button68.Background = naturalColor;
            button69.Background = naturalColor;
            button70.Background = naturalColor;
            button71.Background = naturalColor;
            button72.Background = naturalColor;
            button73.Background = naturalColor;
            button74.Background = naturalColor;
            button75.Background = naturalColor;
            button76.Background = naturalColor;
            button77.Background = naturalColor;
            button78.Background = naturalColor;
            button79.Background = naturalColor;
            button80.Background = naturalColor;
            button81.Background = naturalColor;
            button82.Background = naturalColor;
            button83.Background = naturalColor;
            button84.Background = naturalColor;
            button85.Background = naturalColor;
            button86.Background = naturalColor;

            // Period 7
            button87.Background = naturalColor;
            button88.Background = naturalColor;
            button89.Background = naturalColor;
            button90.Background = naturalColor;
            button91.Background = naturalColor;
            button92.Background = naturalColor;
            button93.Background = notNaturalColor;
            button94.Background = notNaturalColor;
            button95.Background = notNaturalColor;
            button96.Background = notNaturalColor;
            button97.Background = notNaturalColor;
            button98.Background = notNaturalColor;
            button99.Background = notNaturalColor;
            button100.Background = notNaturalColor;
            button101.Background = notNaturalColor;
            button102.Background = notNaturalColor;
            button103.Background = notNaturalColor;
            button104.Background = notNaturalColor;
            button105.Background = notNaturalColor;
            button106.Background = notNaturalColor;
            button107.Background = notNaturalColor;
            button108.Background = notNaturalColor;
            button109.Background = notNaturalColor;
            button110.Background = notNaturalColor;
            button111.Background = notNaturalColor;
            button112.Background = notNaturalColor;
            button113.Background = notNaturalColor;
            button114.Background = notNaturalColor;
            button115.Background = notNaturalColor;
            button116.Background = notNaturalColor;
            button117.Background = notNaturalColor;
            button118.Background = notNaturalColor;
        }

        /// <summary>
        /// Returns a fixed explanation of the natural-elements coloring, consistent with the green
        /// and white split in ColorNaturalElements.
        /// </summary>
        string NaturalElementsDescription()
        {
            return "Elements 1 through 92 (except for elements 43 and 61) occur naturally on Earth, although some are only present in extremely small quantities. " +
                "The elements following uranium on the periodic table are only produced artificially, and are known as the transuranium or transuranic elements.";
        }

        /// <summary>
        /// Menu choice 9 marks radioactive elements in orange, with one legend box.
        /// </summary>
        void ColorRadioactive()
        {
            ColorRadioactiveElements();
            ActivateBox(textBox9, ColorTool.ORANGE, "Radioactive");
        }

        /// <summary>
        /// Like ColorNaturalElements, assigns all 118 buttons: orange for 43, 61 and 83 through
        /// 118, and white for the rest.
        /// </summary>
        void ColorRadioactiveElements()
        {
            SolidColorBrush notRadioactiveColor = new SolidColorBrush(Colors.White);
            SolidColorBrush radioActiveColor = new SolidColorBrush(ColorTool.ORANGE);

            // Period 1
            button1.Background = notRadioactiveColor;
            button2.Background = notRadioactiveColor;

            // Period 2
            button3.Background = notRadioactiveColor;
            button4.Background = notRadioactiveColor;
            button5.Background = notRadioactiveColor;
            button6.Background = notRadioactiveColor;
            button7.Background = notRadioactiveColor;
            button8.Background = notRadioactiveColor;
            button9.Background = notRadioactiveColor;
            button10.Background = notRadioactiveColor;

            // Period 3
            button11.Background = notRadioactiveColor;
            button12.Background = notRadioactiveColor;
            button13.Background = notRadioactiveColor;
            button14.Background = notRadioactiveColor;
            button15.Background = notRadioactiveColor;
            button16.Background = notRadioactiveColor;
            button17.Background = notRadioactiveColor;
            button18.Background = notRadioactiveColor;

            // Period 4
            button19.Background = notRadioactiveColor;
            button20.Background = notRadioactiveColor;
            button21.Background = notRadioactiveColor;
            button22.Background = notRadioactiveColor;
            button23.Background = notRadioactiveColor;
            button24.Background = notRadioactiveColor;
            button25.Background = notRadioactiveColor;
            button26.Background = notRadioactiveColor;
            button27.Background = notRadioactiveColor;
            button28.Background = notRadioactiveColor;
            button29.Background = notRadioactiveColor;
            button30.Background = notRadioactiveColor;
            button31.Background = notRadioactiveColor;
            button32.Background = notRadioactiveColor;
            button33.Background = notRadioactiveColor;
            button34.Background = notRadioactiveColor;
            button35.Background = notRadioactiveColor;
            button36.Background = notRadioactiveColor;

            // Period 5
            button37.Background = notRadioactiveColor;
            button38.Background = notRadioactiveColor;
            button39.Background = notRadioactiveColor;
            button40.Background = notRadioactiveColor;
            button41.Background = notRadioactiveColor;
            button42.Background = notRadioactiveColor;
            button43.Background = radioActiveColor;
            button44.Background = notRadioactiveColor;
            button45.Background = notRadioactiveColor;
            button46.Background = notRadioactiveColor;
            button47.Background = notRadioactiveColor;
            button48.Background = notRadioactiveColor;
            button49.Background = notRadioactiveColor;
            button50.Background = notRadioactiveColor;
            button51.Background = notRadioactiveColor;
            button52.Background = notRadioactiveColor;
            button53.Background = notRadioactiveColor;
            button54.Background = notRadioactiveColor;

            // Period 6
            button55.Background = notRadioactiveColor;
            button56.Background = notRadioactiveColor;
            button57.Background = notRadioactiveColor;
            button58.Background = notRadioactiveColor;
            button59.Background = notRadioactiveColor;
            button60.Background = notRadioactiveColor;
            button61.Background = radioActiveColor;
            button62.Background = notRadioactiveColor;
            button63.Background = notRadioactiveColor;
            button64.Background = notRadioactiveColor;
            button65.Background = notRadioactiveColor;
            button66.Background = notRadioactiveColor;
            button67.Background = notRadioactiveColor;
            button68.Background = notRadioactiveColor;
            button69.Background = notRadioactiveColor;
            button70.Background = notRadioactiveColor;
            button71.Background = notRadioactiveColor;
            button72.Background = notRadioactiveColor;
            button73.Background = notRadioactiveColor;
            button74.Background = notRadioactiveColor;
            button75.Background = notRadioactiveColor;
            button76.Background = notRadioactiveColor;
            button77.Background = notRadioactiveColor;
            button78.Background = notRadioactiveColor;
            button79.Background = notRadioactiveColor;
            button80.Background = notRadioactiveColor;
            button81.Background = notRadioactiveColor;
            button82.Background = notRadioactiveColor;
            button83.Background = radioActiveColor;
            button84.Background = radioActiveColor;
            button85.Background = radioActiveColor;
            button86.Background = radioActiveColor;

            // Period 7
            button87.Background = radioActiveColor;
            button88.Background = radioActiveColor;
            button89.Background = radioActiveColor;
            button90.Background = radioActiveColor;
            button91.Background = radioActiveColor;
            button92.Background = radioActiveColor;
            button93.Background = radioActiveColor;
            button94.Background = radioActiveColor;
            button95.Background = radioActiveColor;
            button96.Background = radioActiveColor;
            button97.Background = radioActiveColor;
            button98.Background = radioActiveColor;
            button99.Background = radioActiveColor;
            button100.Background = radioActiveColor;
            button101.Background = radioActiveColor;
            button102.Background = radioActiveColor;
            button103.Background = radioActiveColor;
            button104.Background = radioActiveColor;
            button105.Background = radioActiveColor;
            button106.Background = radioActiveColor;
            button107.Background = radioActiveColor;
            button108.Background = radioActiveColor;
            button109.Background = radioActiveColor;
            button110.Background = radioActiveColor;
            button111.Background = radioActiveColor;
            button112.Background = radioActiveColor;
            button113.Background = radioActiveColor;
            button114.Background = radioActiveColor;
            button115.Background = radioActiveColor;
            button116.Background = radioActiveColor;
            button117.Background = radioActiveColor;
            button118.Background = radioActiveColor;
        }

        /// <summary>
        /// Menu choice 10 marks major minerals in the darker brown and trace minerals in the
        /// lighter one. Only those buttons are set, so the rest keep the white laid down by
        /// optionsComboBox_SelectionChanged. Called from anywhere else, the other buttons would
        /// keep their earlier colors.
        /// </summary>
        void ColorNutrientElements()
        {
            SolidColorBrush majorMineralsColor = new SolidColorBrush(ColorTool.BROWN_WOOD);
            SolidColorBrush traceMineralsColor = new SolidColorBrush(ColorTool.BROWN_WOOD_LIGHT);
            ActivateBox(textBox9, ColorTool.BROWN_WOOD, "Major Minerals");
            ActivateBox(textBox10, ColorTool.BROWN_WOOD_LIGHT, "Trace Minerals");

            button11.Background = majorMineralsColor;
            button12.Background = majorMineralsColor;
            button15.Background = majorMineralsColor;
            button16.Background = majorMineralsColor;
            button17.Background = majorMineralsColor;
            button19.Background = majorMineralsColor;
            button20.Background = majorMineralsColor;

            button3.Background = traceMineralsColor;
            button5.Background = traceMineralsColor;
            button9.Background = traceMineralsColor;
            button14.Background = traceMineralsColor;
            button24.Background = traceMineralsColor;
            button25.Background = traceMineralsColor;
            button26.Background = traceMineralsColor;
            button27.Background = traceMineralsColor;
            button28.Background = traceMineralsColor;
            button29.Background = traceMineralsColor;
            button30.Background = traceMineralsColor;
            button34.Background = traceMineralsColor;
            button42.Background = traceMineralsColor;
            button53.Background = traceMineralsColor;
        }

        /// <summary>
        /// Menu choice 12 whites out the whole table itself before painting ten buttons, so it does
        /// not depend on the caller's reset. The three top-ten views share the color and legend
        /// caption and differ only in their button lists.
        /// </summary>
        void ColorTop10InUniverse()
        {
            ColorWhiteout();
            SolidColorBrush color = new SolidColorBrush(ColorTool.SKY2);
            ActivateBox(textBox9, ColorTool.SKY2, "Top 10");
            button1.Background = color;
            button2.Background = color;
            button6.Background = color;
            button7.Background = color;
            button8.Background = color;
            button10.Background = color;
            button12.Background = color;
            button14.Background = color;
            button16.Background = color;
            button26.Background = color;
        }

        /// <summary>
        /// Menu choice 13 uses the same scheme as ColorTop10InUniverse with the Earth's crust list
        /// of atomic numbers.
        /// </summary>
        void ColorTop10InEarthsCrust()
        {
            ColorWhiteout();
            SolidColorBrush color = new SolidColorBrush(ColorTool.SKY2);
            ActivateBox(textBox9, ColorTool.SKY2, "Top 10");
            button1.Background = color;
            button8.Background = color;
            button11.Background = color;
            button12.Background = color;
            button13.Background = color;
            button14.Background = color;
            button19.Background = color;
            button20.Background = color;
            button22.Background = color;
            button26.Background = color;
        }

        /// <summary>
        /// Menu choice 14 uses the same scheme with the human body list of atomic numbers.
        /// </summary>
        void ColorTop10InHumanBody()
        {
            ColorWhiteout();
            SolidColorBrush color = new SolidColorBrush(ColorTool.SKY2);
            ActivateBox(textBox9, ColorTool.SKY2, "Top 10");

            button1.Background = color;
            button6.Background = color;
            button7.Background = color;
            button8.Background = color;
            button11.Background = color;
            button15.Background = color;
            button16.Background = color;
            button17.Background = color;
            button19.Background = color;
            button20.Background = color;
        }

        /// <summary>
        /// Shows a legend box and sets both its color and caption, so a box reused across views
        /// never keeps the previous view's text or color.
        /// </summary>
        void ActivateBox(TextBox box, Color color, string text)
        {
            box.Visibility = System.Windows.Visibility.Visible;
            box.Background = new SolidColorBrush(color);
            box.Text = text;
        }

        /// <summary>
        /// Resets a box's color to white and hides it, leaving its text in place.
        /// </summary>
        void DeactivateBox(TextBox box)
        {
            box.Background = new SolidColorBrush(Colors.White);
            box.Visibility = System.Windows.Visibility.Hidden;
        }

        /// <summary>
        /// Hides all ten legend boxes without touching their colors or text. Each view then reveals
        /// only the boxes it fills through ActivateBox.
        /// </summary>
        void HideAllBoxes()
        {
            textBox1.Visibility = System.Windows.Visibility.Hidden;
            textBox2.Visibility = System.Windows.Visibility.Hidden;
            textBox3.Visibility = System.Windows.Visibility.Hidden;
            textBox4.Visibility = System.Windows.Visibility.Hidden;
            textBox5.Visibility = System.Windows.Visibility.Hidden;
            textBox6.Visibility = System.Windows.Visibility.Hidden;
            textBox7.Visibility = System.Windows.Visibility.Hidden;
            textBox8.Visibility = System.Windows.Visibility.Hidden;
            textBox9.Visibility = System.Windows.Visibility.Hidden;
            textBox10.Visibility = System.Windows.Visibility.Hidden;
        }

        /// <summary>
        /// Paints every button in ButtonList with the default control color, which is the look of
        /// the 'None' view.
        /// </summary>
        void ColorReset()
        {
            ColorAll(new SolidColorBrush(ColorTool.DEFAULT_BUTTON_CONTROL));
        }

        /// <summary>
        /// Paints every button in ButtonList white, giving the selection handler and the top-ten
        /// views a plain base.
        /// </summary>
        void ColorWhiteout()
        {
            ColorAll(new SolidColorBrush(Colors.White));
        }

        /// <summary>
        /// Assigns one shared brush to every button in ButtonList; with an empty list nothing
        /// changes.
        /// </summary>
        void ColorAll(System.Windows.Media.Brush x)
        {
            foreach(var button in ButtonList)
            {
                button.Background = x;
            }
        }

        /// <summary>
        /// Shows the hovered atom's details unless a click has locked the text.
        /// </summary>
        private void button_MouseEnter(object sender, MouseEventArgs e)
        {
            if (!Lock)
            {
                var newLabelString = (sender as Button).Name;
                // Splitting on a captured digit group keeps the digits as their own element.
                // 'button12' splits into 'button', '12' and an empty string, so element 1 is '12'
                // and index becomes 11. Each button using this handler must be named 'button'
                // followed by its atomic number, because a name without digits gives a one-element
                // array and element 1 throws.
                int index = int.Parse(Regex.Split(newLabelString, @"(\d+)")[1]) - 1;

                // The index uses the same number-minus-one rule as every other Atoms lookup in
                // this class.
                infoTextBox.Text = AtomInfo(index);
            }
        }

        /// <summary>
        /// Each click toggles Lock, whichever button is clicked. The first click freezes
        /// infoTextBox and turns its text red, and the next unfreezes it and turns it black. The
        /// text that stays is the last atom hovered before locking.
        /// </summary>
        private void button_Click(object sender, RoutedEventArgs e)
        {
            if (!Lock)
            {
                Lock = true;
                infoTextBox.Foreground = new SolidColorBrush(Color.FromRgb(255, 0, 0));
            }
            else
            {
                Lock = false;
                infoTextBox.Foreground = new SolidColorBrush(Color.FromRgb(0, 0, 0));
            }
        }

        /// <summary>
        /// Builds the multi-line info text for Atoms[index], where index is the atomic number minus
        /// one. The melting/boiling line and the density line are added only when the data has
        /// those values.
        /// </summary>
        string AtomInfo(int index)
        {
            StringBuilder sb = new StringBuilder();

            // Name and Number
            sb.AppendLine($"{PTable.Atoms[index].Name} ({PTable.Atoms[index].Symbol}) {PTable.Atoms[index].Number}");

            // Group and electronShells
            sb.AppendLine($"{EnumToString.ElementGroupToString(PTable.Atoms[index].Group)}, {PTable.Atoms[index].ElectronShells}");

            // Atomic Mass
            sb.AppendLine($"Atomic Mass: {PTable.Atoms[index].AtomicMass} amu");

            // Melting Point/ Boiling Point
            if (PTable.Atoms[index].MeltingPoint.HasValue)
            {
                // Only MeltingPoint is tested; BoilingPoint is written as it stands.
                sb.AppendLine($"Melting/Boiling Points: {PTable.Atoms[index].MeltingPoint}" +
                    $" and {PTable.Atoms[index].BoilingPoint} Kelvin");
            }

            // Density
            if (PTable.Atoms[index].Density.Value.HasValue)
            {
                // The wording of this line, such as any unit, comes from the density type's own
                // ToString.
                sb.AppendLine($"Density: {PTable.Atoms[index].Density.ToString()}");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Every selection starts from a clean slate: all buttons white, all legends hidden and no
        /// value test active, so scroll and text events left over from a phase or density view stop
        /// recoloring. Indices 3, 6 and 11 are divider entries that fall to default, leaving the
        /// table white with no legend.
        /// </summary>
        private void optionsComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ColorWhiteout();
            HideAllBoxes();
            CurrentTestValue = TestValue.None;

            // The index, not the item text, picks the view, so reordering or inserting items in
            // the combo box changes which method each entry runs.
            switch ((sender as ComboBox).SelectedIndex)
            {
                case 0:
                    None();
                    break;
                case 1:
                    ColorByGroup();
                    break;
                case 2:
                    ColorByGroup2();
                    break;
                // Divider
                case 4:
                    ColorByPhases();
                    break;
                case 5:
                    ColorByDensity();
                    break;
                // Divider
                case 7:
                    ColorAllMetallicElement();
                    break;
                case 8:
                    ColorNatural();
                    break;
                case 9:
                    ColorRadioactive();
                    break;
                case 10:
                    ColorNutrientElements();
                    break;
                // Divider
                case 12:
                    ColorTop10InUniverse();
                    break;
                case 13:
                    ColorTop10InEarthsCrust();
                    break;
                case 14:
                    ColorTop10InHumanBody();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Recolors live as the text changes, but only while a value view is active. In every other
        /// view, typing has no effect on the table.
        /// </summary>
        private void valueTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (CurrentTestValue == TestValue.Phase)
            {
                ColorPhases();
            }
            else if (CurrentTestValue == TestValue.Density)
            {
                ColorDensity();
            }
        }

        /// <summary>
        /// Turns the scroll position into the value shown in valueTextBox, then recolors by the
        /// active test.
        /// </summary>
        private void scrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            double value = (sender as System.Windows.Controls.Primitives.ScrollBar).Value;
            // Rounds to a whole number and inverts against Maximum. In the phase range, a position
            // of 5684.6 rounds to 5685 and gives 6000 - 5685 = 315 Kelvin; in the density range,
            // 25.4 gives 28 - 25 = 3.
            value = valueScrollBar.Maximum - Math.Round(value);
            // Writing the text can raise TextChanged, whose handler recolors too; the calls below
            // then color once more from the same text.
            valueTextBox.Text = value.ToString();

            if (CurrentTestValue == TestValue.Phase)
            {
                ColorPhases();
            }
            else if (CurrentTestValue == TestValue.Density)
            {
                ColorDensity();
            }
        }
    }
}
