/*
 * Lets the user view and edit the custom constants file under DataFileAddons as plain text, with
 * "name,value,dimension" lines appended by the Add button. On load, the file's text goes into a
 * text box and is kept as the saved baseline; Save is enabled only while the box differs from that
 * baseline. Adding a constant or saving writes the box back to the file and asks the shared calc
 * pad to reload its dictionary, so the constants take effect at once.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using MathEngine.CalcPadItems;
using MathEngine.UnitModule;
using MathEngine;

namespace MathPadUI.GUI.CustomData;

/// <summary>
/// Interaction logic for CustomConstantsWindow.xaml
/// </summary>
public partial class CustomConstantsWindow : Window
{
    MathEngine.CalcPadItems.CalcPad MyMathPad;
    string ConstantsTextBoxSavedText;

    public CustomConstantsWindow(MathEngine.CalcPadItems.CalcPad mathpad)
    {
        MyMathPad = mathpad;
        InitializeComponent();
    }

    private void Window_Loaded(object sender, RoutedEventArgs e)
    {
        LoadConstants();
        // The baseline is captured only after LoadConstants fills the box. The TextChanged event
        // raised by that fill compared against a null baseline and enabled Save, so the next line
        // turns it off again.
        ConstantsTextBoxSavedText = CustomConstantsTextBox.Text;
        SaveButton.IsEnabled = false;

        var PQList = QuantityTool.QList.GetAllPhysicalQuantityNames();
        foreach (var pq in PQList)
        {
            DimensionField.Items.Add(pq);
        }
        DimensionField.SelectedIndex = 0;
    }

    private void SaveButton_Click(object sender, RoutedEventArgs e)
    {
        SaveConstants();
        Close();
    }

    private void AddButton_Click(object sender, RoutedEventArgs e)
    {
        String name = NameField.Text;
        String value = ValueField.Text;
        // A quantity name such as "Mass Flow" becomes "MassFlow".
        String dimension = DimensionField.Text.Replace(" ", ""); // remove all spaces

        // The line "name,value,dimension" is added to the text in the box, including unsaved
        // edits, and the result is written to the file.
        ConstantsTextBoxSavedText = CustomConstantsTextBox.Text + Environment.NewLine + String.Format(@"{0},{1},{2}", name, value, dimension);
        // Setting the text raises TextChanged, but the text now equals the new baseline, so Save
        // ends up disabled.
        CustomConstantsTextBox.Text = ConstantsTextBoxSavedText;
        SaveConstants();

        NameField.Clear();
        ValueField.Clear();
        DimensionField.SelectedIndex = 0;
    }

    private void DimensionField_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (DimensionField.SelectedValue.ToString() == "none")
        {
            ValueLabel.Content = "Value";
        }
        else
        {
            // Spaces are stripped the same way as in AddButton_Click before the SI unit lookup,
            // and the label then names that unit.
            var selectedPQName = DimensionField.SelectedValue.ToString().Replace(" ", "");
            var SIUnitName = QuantityTool.QList.GetSIUnit(selectedPQName).Name;
            ValueLabel.Content = String.Format(@"Value in {0}(s)", SIUnitName);
        }
    }

    private void CustomConstantsTextBox_TextChanged(object sender, TextChangedEventArgs e)
    {
        if (CustomConstantsTextBox.Text == ConstantsTextBoxSavedText)
        {
            SaveButton.IsEnabled = false;
        }
        else
        {
            SaveButton.IsEnabled = true;
        }
    }


    private void LoadConstants()
    {
        // The path is relative, so it resolves against the process's current working directory.
        string rawText = System.IO.File.ReadAllText(@"DataFileAddons\custom_constants.txt", Encoding.UTF8);
        CustomConstantsTextBox.Text = rawText;
    }
    private void SaveConstants()
    {
        System.IO.File.WriteAllText(@"DataFileAddons\custom_constants.txt", CustomConstantsTextBox.Text);
        // The reload follows the write so the dictionary is rebuilt from the file's new content.
        MyMathPad.ReloadDictionary();
    }
}
