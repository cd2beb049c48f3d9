/*
 * Builds an in-memory table of the 118 chemical elements that callers read through a single public
 * list. Constructing a PT runs SetupAtoms, which appends one Atom per element in ascending
 * atomic-number order, so Atoms is fully filled when the constructor returns. Nothing here
 * searches, sorts or validates the list; callers index or filter it themselves. Each instance
 * creates and fills its own list, so a change a caller makes to one table does not reach another.
 */
using System.Collections.Generic;

namespace PeriodicTable.Code
{
    /// <summary>
    /// There is no static state: the element data lives only in instances, and every construction
    /// rebuilds all 118 Atom objects from the literals below.
    /// </summary>
    class PT
    {
        /// <summary>
        /// The initializer runs before the constructor body, so the list already exists when
        /// SetupAtoms appends to it; without it the first Add would throw a NullReferenceException.
        /// While the list is untouched, Atoms[n - 1] is the element with atomic number n: Atoms[0]
        /// is Hydrogen and Atoms[117] is number 118. Because the field is public and writable, any
        /// caller can insert, remove or replace entries, or the list itself, and that index rule no
        /// longer holds afterward.
        /// </summary>
        public List<Atom> Atoms = new List<Atom>();

        public PT()
        {
            // This is the only call to SetupAtoms, so a new PT is never empty; calling it a second
            // time would append a duplicate set after the first 118 entries.
            SetupAtoms();
        }

        /// <summary>
        /// Appends entries in one fixed pass with no checks, so the order of the calls below is the
        /// order of the list; an entry placed out of numeric order shifts every later index. The
        /// sixth argument is a dash-separated string of counts that, in the entries read here, adds
        /// up to the first argument: for Iodine, 2-8-18-18-7 gives 2 + 8 + 18 + 18 + 7 = 53.
        /// </summary>
        private void SetupAtoms()
        {
            // The first ten entries pass two values to Density; from Sodium on, only one value is
            // passed, and the rest is left to whatever defaults Density declares.
            Atoms.Add(new Atom(1, "Hydrogen", "H", 1.0079, ElementGroup.NonMetal, "1", 14.02, 20.26, new Density(0.076, 11)));
            Atoms.Add(new Atom(2, "Helium", "He", 4.0026, ElementGroup.NobleGas, "2", 0.96, 4.26, new Density(0.124, 4)));
            Atoms.Add(new Atom(3, "Lithium", "Li", 6.941, ElementGroup.AlkaliMetal, "2-1", 453.7, 1620, new Density(0.534, 293)));
            Atoms.Add(new Atom(4, "Beryllium", "Be", 9.0122, ElementGroup.AlkalineEarthMetal, "2-2", 1551, 3243,
                new Density(1.848, 293)));
            // Boron and Carbon pass null as the second Density value and a text label as a third
            // argument; they are the only entries here that supply that third argument.
            Atoms.Add(new Atom(5, "Boron", "B", 10.811, ElementGroup.Metalloid, "2-3", 2573, 2823, new Density(2.34, null, "beta")));
            Atoms.Add(new Atom(6, "Carbon", "C", 12.0107, ElementGroup.NonMetal, "2-4", 3823, 5100, new Density(3.513, null, "diamond")));
            Atoms.Add(new Atom(7, "Nitrogen", "N", 14.0067, ElementGroup.NonMetal, "2-5", 63.3, 77.36, new Density(1.026, 21)));
            Atoms.Add(new Atom(8, "Oxygen", "O", 15.9994, ElementGroup.NonMetal, "2-6", 54.76, 90, new Density(2,54)));
            Atoms.Add(new Atom(9, "Flourine", "F", 18.9984, ElementGroup.Halogen, "2-7", 53.54, 85.06, new Density(1.516, 85)));
            Atoms.Add(new Atom(10, "Neon", "Ne", 20.1797, ElementGroup.NobleGas, "2-8", 24.49, 27.06, new Density(1.444,24)));
            // This is the first entry to use the single-argument Density form, and every entry
            // through Einsteinium (99) follows it.
            Atoms.Add(new Atom(11, "Sodium", "Na", 22.9897, ElementGroup.AlkaliMetal, "2-8-1", 370.97, 1156.06,
                new Density(0.971)));
            Atoms.Add(new Atom(12, "Magnesium", "Mg", 24.305, ElementGroup.AlkalineEarthMetal, "2-8-2", 921.96, 1363,
                new Density(1.738)));
            Atoms.Add(new Atom(13, "Aluminum", "Al", 26.9815, ElementGroup.PostTransitionMetal, "2-8-3", 933.47, 2792, new Density(2.702)));
            Atoms.Add(new Atom(14, "Silicon", "Si", 28.0855, ElementGroup.Metalloid, "2-8-4", 1687, 3173, new Density(2.33)));
            Atoms.Add(new Atom(15, "Phosphorus", "P", 30.9738, ElementGroup.NonMetal, "2-8-5", 317.3, 553.6,
                new Density(1.82)));
            Atoms.Add(new Atom(16, "Sulfur", "S", 32.065, ElementGroup.NonMetal, "2-8-6", 388.36, 717.87, new Density(2.07)));
            // Density values span several orders of magnitude, from 0.0017824 for Argon to 22.42
            // for Iridium, so a display with a fixed number of decimal places would show the small
            // values as zero.
            Atoms.Add(new Atom(17, "Clorine", "Cl", 35.453, ElementGroup.Halogen, "2-8-7", 171.6, 239.11,
                new Density(0.003214)));
            Atoms.Add(new Atom(18, "Argon", "Ar", 39.948, ElementGroup.NobleGas, "2-8-8", 83.8, 87.3, new Density(0.0017824)));
            // The number of segments in the dash-separated string grows with the row of the table.
            // It has three segments up to Argon, four from Potassium, five from Rubidium, six from
            // Cesium and seven from Francium, so code that splits on '-' cannot assume a fixed
            // length.
            Atoms.Add(new Atom(19, "Potassium", "K", 39.0983, ElementGroup.AlkaliMetal, "2-8-8-1", 336.81, 1047,
                new Density(0.862)));
            Atoms.Add(new Atom(20, "Calcium", "Ca", 40.078, ElementGroup.AlkalineEarthMetal, "2-8-8-2", 1112, 1757,
                new Density(1.55)));
            Atoms.Add(new Atom(21, "Scandium", "Sc", 44.9559, ElementGroup.TransitionMetal, "2-8-9-2", 1814, 3103,
                new Density(3)));
            Atoms.Add(new Atom(22, "Titanium", "Ti", 47.867, ElementGroup.TransitionMetal, "2-8-10-2", 1941, 3560,
                new Density(4.5)));
            Atoms.Add(new Atom(23, "Vanadium", "V", 50.9415, ElementGroup.TransitionMetal, "2-8-11-2", 2183, 3680,
                new Density(5.8)));
            Atoms.Add(new Atom(24, "Chromium", "Cr", 51.9961, ElementGroup.TransitionMetal, "2-8-13-1", 2180,
                2944, new Density(7.19)));
            Atoms.Add(new Atom(25, "Manganese", "Mn", 54.938, ElementGroup.TransitionMetal, "2-8-13-2", 1519,
                2334, new Density(7.43)));
            Atoms.Add(new Atom(26, "Iron", "Fe", 55.845, ElementGroup.TransitionMetal, "2-8-14-2", 1811, 3134,
                new Density(7.86)));
            // The fourth value does not rise with atomic number everywhere: Cobalt has 58.9332 and
            // Nickel, next, has 58.6934. Tellurium and Iodine, Thorium and Protactinium, and
            // Hassium and Meitnerium also drop, so sorting by that value does not reproduce list
            // order.
            Atoms.Add(new Atom(27, "Cobalt", "Co", 58.9332, ElementGroup.TransitionMetal, "2-8-15-2", 1768,
                3200, new Density(8.9)));
            Atoms.Add(new Atom(28, "Nickel", "Ni", 58.6934, ElementGroup.TransitionMetal, "2-8-16-2", 1728,
                3186, new Density(8.9)));
            Atoms.Add(new Atom(29, "Copper", "Cu", 63.546, ElementGroup.TransitionMetal, "2-8-18-1", 1357.77,
                3200, new Density(8.96)));
            Atoms.Add(new Atom(30, "Zinc", "Zn", 65.39, ElementGroup.TransitionMetal, "2-8-18-2", 692.68,
                1180, new Density(7.14)));
            Atoms.Add(new Atom(31, "Gallium", "Ga", 69.723, ElementGroup.PostTransitionMetal, "2-8-18-3", 302.91,
                2477, new Density(5.907)));
            Atoms.Add(new Atom(32, "Germanium", "Ge", 72.64, ElementGroup.Metalloid, "2-8-18-4", 1211.4, 3093,
                new Density(5.323)));
            Atoms.Add(new Atom(33, "Arsenic", "As", 74.9216, ElementGroup.Metalloid, "2-8-18-5", 1090,
                887, new Density(5.72)));
            Atoms.Add(new Atom(34, "Selenium", "Se", 78.96, ElementGroup.NonMetal, "2-8-18-6", 494,
                958, new Density(4.79)));
            Atoms.Add(new Atom(35, "Bromine", "Br", 79.904, ElementGroup.Halogen, "2-8-18-7", 265.8,
                332, new Density(3.119)));
            Atoms.Add(new Atom(36, "Krypton", "Kr", 83.8, ElementGroup.NobleGas, "2-8-18-8", 115.79,
                119.93, new Density(0.003708)));
            Atoms.Add(new Atom(37, "Rubidium", "Rb", 85.4678, ElementGroup.AlkaliMetal, "2-8-18-8-1", 312.05,
                961, new Density(1.53)));
            Atoms.Add(new Atom(38, "Strontium", "Sr", 87.62, ElementGroup.AlkalineEarthMetal, "2-8-18-8-2", 1042,
                1657, new Density(2.6)));
            Atoms.Add(new Atom(39, "Yttrium", "Y", 88.9059, ElementGroup.TransitionMetal, "2-8-18-9-2", 1799,
                3618, new Density(4.47)));
            Atoms.Add(new Atom(40, "Zirconium", "Zr", 91.224, ElementGroup.TransitionMetal, "2-8-18-10-2",
                2128, 4682, new Density(6.4)));
            Atoms.Add(new Atom(41, "Niobium", "Nb", 92.9064, ElementGroup.TransitionMetal, "2-8-18-12-1",
                2750, 5017, new Density(8.57)));
            Atoms.Add(new Atom(42, "Molybdenum", "Mo", 95.94, ElementGroup.TransitionMetal, "2-8-18-13-1",
                2896, 4912, new Density(10.2)));
            Atoms.Add(new Atom(43, "Technetium", "Tc", 98, ElementGroup.TransitionMetal, "2-8-18-14-1", 2430,
                4538, new Density(11.5)));
            Atoms.Add(new Atom(44, "Ruthenium", "Ru", 101.07, ElementGroup.TransitionMetal, "2-8-18-15-1",
                2607, 4423, new Density(12.2)));
            Atoms.Add(new Atom(45, "Rhodium", "Rh", 102.9055, ElementGroup.TransitionMetal, "2-8-18-16-1",
                2237, 3968, new Density(12.4)));
            // Palladium's string ends in a 0 segment, the only one in the table. A parser that
            // drops zero segments would see four counts instead of five, although their sum is
            // still 46.
            Atoms.Add(new Atom(46, "Palladium", "Pd", 106.42, ElementGroup.TransitionMetal, "2-8-18-18-0",
                1828.05, 3236, new Density(12.02)));
            Atoms.Add(new Atom(47, "Silver", "Ag", 107.8682, ElementGroup.TransitionMetal, "2-8-18-18-1",
                1234.93, 2435, new Density(10.5)));
            Atoms.Add(new Atom(48, "Cadmium", "Cd", 112.411, ElementGroup.TransitionMetal, "2-8-18-18-2",
                594.22, 1040, new Density(8.65)));
            Atoms.Add(new Atom(49, "Indium", "In", 114.818, ElementGroup.PostTransitionMetal, "2-8-18-18-3",
                429.75, 2345, new Density(7.31)));
            Atoms.Add(new Atom(50, "Tin", "Sn", 118.71, ElementGroup.PostTransitionMetal, "2-8-18-18-4",
                505.08, 2875, new Density(7.31)));
            Atoms.Add(new Atom(51, "Antimony", "Sb", 121.76, ElementGroup.Metalloid, "2-8-18-18-5",
                903.78, 1860, new Density(6.684)));
            Atoms.Add(new Atom(52, "Tellurium", "Te", 127.6, ElementGroup.Metalloid, "2-8-18-18-6", 722.66,
                1261, new Density(6.24)));
            // This call spreads its arguments over three source lines; that is layout only, and
            // the argument order is the same as in the one-line entries.
            Atoms.Add(new Atom(53, "Iodine", "I", 126.9045, ElementGroup.Halogen, "2-8-18-18-7", 386.85,
                457.4,
                new Density(4.933)));
            Atoms.Add(new Atom(54, "Xenon", "Xe", 131.293, ElementGroup.NobleGas, "2-8-18-18-8", 161.3, 165.1, new Density(0.005894)));
            Atoms.Add(new Atom(55, "Cesium", "Cs", 132.9055, ElementGroup.AlkaliMetal, "2-8-18-18-8-1", 301.59,
                944, new Density(1.873)));
            Atoms.Add(new Atom(56, "Barium", "Ba", 137.327, ElementGroup.AlkalineEarthMetal, "2-8-18-18-8-2",
                998.2, 2170, new Density(3.51)));
            // Lanthanum through Ytterbium (57 to 70) use ElementGroup.Lathanoid, and Lutetium (71)
            // uses TransitionMetal, so filtering on Lathanoid yields 14 entries.
            Atoms.Add(new Atom(57, "Lanthanum", "La", 138.9055, ElementGroup.Lathanoid, "2-8-18-18-9-2", 1193,
                3737, new Density(6.7)));
            Atoms.Add(new Atom(58, "Cerium", "Ce", 140.116, ElementGroup.Lathanoid, "2-8-18-19-9-2", 1071,
                3633, new Density(6.78)));
            Atoms.Add(new Atom(59, "Praseodymium", "Pr", 140.9077, ElementGroup.Lathanoid, "2-8-18-21-8-2",
                1204, 3563, new Density(6.77)));
            Atoms.Add(new Atom(60, "Neodymium", "Nd", 144.24, ElementGroup.Lathanoid, "2-8-18-22-8-2",
                1294, 3373, new Density(7.01)));
            Atoms.Add(new Atom(61, "Promethium", "Pm", 145, ElementGroup.Lathanoid, "2-8-18-23-8-2", 1373,
                3273, new Density(6.475)));
            Atoms.Add(new Atom(62, "Samarium", "Sm", 150.36, ElementGroup.Lathanoid, "2-8-18-24-8-2", 1345,
                2076, new Density(7.54)));
            Atoms.Add(new Atom(63, "Europium", "Eu", 151.964, ElementGroup.Lathanoid, "2-8-18-25-8-2", 1095,
                1800, new Density(5.259)));
            Atoms.Add(new Atom(64, "Gadolinium", "Gd", 157.25, ElementGroup.Lathanoid, "2-8-18-25-9-2", 1586,
                3523, new Density(7.895)));
            Atoms.Add(new Atom(65, "Terbium", "Tb", 158.9253, ElementGroup.Lathanoid, "2-8-18-27-8-2", 1629,
                3503, new Density(8.27)));
            Atoms.Add(new Atom(66, "Dysprosium", "Dy", 162.5, ElementGroup.Lathanoid, "2-8-18-28-8-2", 1685,
                2840, new Density(8.536)));
            Atoms.Add(new Atom(67, "Holmium", "Ho", 164.9303, ElementGroup.Lathanoid, "2-8-18-29-8-2", 1747,
                2973, new Density(8.8)));
            Atoms.Add(new Atom(68, "Erbium", "Er", 167.259, ElementGroup.Lathanoid, "2-8-18-30-8-2", 1770,
                3141, new Density(9.05)));
            Atoms.Add(new Atom(69, "Thulium", "Tm", 168.9342, ElementGroup.Lathanoid, "2-8-18-31-8-2", 1818,
                2223, new Density(9.33)));
            Atoms.Add(new Atom(70, "Ytterbium", "Yb", 173.04, ElementGroup.Lathanoid, "2-8-18-32-8-2", 1092,
                1469, new Density(6.98)));
            Atoms.Add(new Atom(71, "Lutetium", "Lu", 174.967, ElementGroup.TransitionMetal, "2-8-18-32-9-2",
                1936, 3675, new Density(9.85)));
            Atoms.Add(new Atom(72, "Hafnium", "Hf", 178.49, ElementGroup.TransitionMetal, "2-8-18-32-10-2",
                2506, 4876, new Density(13.2)));
            Atoms.Add(new Atom(73, "Tantalum", "Ta", 180.9479, ElementGroup.TransitionMetal, "2-8-18-32-11-2",
                3290, 5731, new Density(16.6)));
            Atoms.Add(new Atom(74, "Tungsten", "W", 183.84, ElementGroup.TransitionMetal, "2-8-18-32-12-2",
                3695, 5828, new Density(19.3)));
            Atoms.Add(new Atom(75, "Rhenium", "Re", 186.207, ElementGroup.TransitionMetal, "2-8-18-32-13-2",
                3459, 5869, new Density(21)));
            Atoms.Add(new Atom(76, "Osmium", "Os", 190.23, ElementGroup.TransitionMetal, "2-8-18-32-14-2",
                3306, 5285, new Density(22.4)));
            Atoms.Add(new Atom(77, "Iridium", "Ir", 192.217, ElementGroup.TransitionMetal, "2-8-18-32-15-2",
                2739, 4701, new Density(22.42)));
            Atoms.Add(new Atom(78, "Platinum", "Pt", 195.078, ElementGroup.TransitionMetal, "2-8-18-32-17-1",
                2041, 4098, new Density(21.45)));
            Atoms.Add(new Atom(79, "Gold", "Au", 196.9665, ElementGroup.TransitionMetal, "2-8-18-32-18-1",
                1337.33, 3129, new Density(19.32)));
            Atoms.Add(new Atom(80, "Mercury", "Hg", 200.59, ElementGroup.TransitionMetal, "2-8-18-32-18-2",
                234.32, 629.88, new Density(13.546)));
            Atoms.Add(new Atom(81, "Thallium", "Tl", 204.3833, ElementGroup.PostTransitionMetal, "2-8-18-32-18-3",
                577, 1746, new Density(11.85)));
            Atoms.Add(new Atom(82, "Lead", "Pb", 207.2, ElementGroup.PostTransitionMetal, "2-8-18-32-18-4",
                600.61, 2022, new Density(11.34)));
            Atoms.Add(new Atom(83, "Bismuth", "Bi", 208.9804, ElementGroup.PostTransitionMetal, "2-8-18-32-18-5",
                544.4, 1837, new Density(9.8)));
            Atoms.Add(new Atom(84, "Polonium", "Po", 209, ElementGroup.Metalloid, "2-8-18-32-18-6", 527, 1235,
                new Density(9.4)));
            Atoms.Add(new Atom(85, "Astatine", "At", 210, ElementGroup.Halogen, "2-8-18-32-18-7", 575, 610,
                new Density(6.35)));
            Atoms.Add(new Atom(86, "Radon", "Rn", 222, ElementGroup.NobleGas, "2-8-18-32-18-8", 202,
                211.3, new Density(0.00973)));
            // Francium reuses Cesium's density value, 1.873. Cobalt and Nickel share 8.9 and
            // Indium and Tin share 7.31, so density cannot serve as a unique key.
            Atoms.Add(new Atom(87, "Francium", "Fr", 223, ElementGroup.AlkaliMetal, "2-8-18-32-18-8-1", 300,
                950, new Density(1.873)));
            Atoms.Add(new Atom(88, "Radium", "Ra", 226, ElementGroup.AlkalineEarthMetal, "2-8-18-32-18-8-2",
                973.2, 2010, new Density(5.5)));
            // Actinium through Nobelium (89 to 102) use ElementGroup.Actinoid, 14 entries, and
            // Lawrencium (103) switches back to TransitionMetal.
            Atoms.Add(new Atom(89, "Actinium", "Ac", 227, ElementGroup.Actinoid, "2-8-18-32-18-9-2", 1323,
                3473, new Density(10.07)));
            Atoms.Add(new Atom(90, "Thorium", "Th", 232.0381, ElementGroup.Actinoid, "2-8-18-32-18-10-2",
                2023, 5093, new Density(11.7)));
            Atoms.Add(new Atom(91, "Protactinium", "Pa", 231.0359, ElementGroup.Actinoid, "2-8-18-32-20-9-2",
                1845, 4273, new Density(15.4)));
            Atoms.Add(new Atom(92, "Uranium", "U", 238.0289, ElementGroup.Actinoid, "2-8-18-32-21-9-2", 1408,
                4200, new Density(18.9)));
            Atoms.Add(new Atom(93, "Neptunium", "Np", 237, ElementGroup.Actinoid, "2-8-18-32-22-9-2", 917,
                4273, new Density(20.45)));
            Atoms.Add(new Atom(94, "Plutonium", "Pu", 244, ElementGroup.Actinoid, "2-8-18-32-24-8-2", 913,
                3503, new Density(19.8)));
            Atoms.Add(new Atom(95, "Americium", "Am", 243, ElementGroup.Actinoid, "2-8-18-32-25-8-2", 1449,
                2284, new Density(13.6)));
            // Curium and Berkelium both pass 247 as the fourth value, as do Flerovium and
            // Ununpentium (289) and Ununseptium and Ununoctium (294), so a lookup keyed on that
            // value can match two elements.
            Atoms.Add(new Atom(96, "Curium", "Cm", 247, ElementGroup.Actinoid, "2-8-18-32-25-9-2", 1618,
                3383, new Density(13.5)));
            Atoms.Add(new Atom(97, "Berkelium", "Bk", 247, ElementGroup.Actinoid, "2-8-18-32-27-8-2", 1259,
                2900, new Density(14.78)));
            Atoms.Add(new Atom(98, "Californium", "Cf", 251, ElementGroup.Actinoid, "2-8-18-32-28-8-2", 1173,
                1743, new Density(15.1)));
            Atoms.Add(new Atom(99, "Einsteinium", "Es", 252, ElementGroup.Actinoid, "2-8-18-32-29-8-2", 1133,
                1269, new Density(8.84)));
            // From Fermium on, the shorter six-argument Atom form is used: neither the two further
            // numbers nor a Density is passed, so those members hold whatever defaults Atom sets.
            // Code that reads them must handle that case for the last 19 entries.
            Atoms.Add(new Atom(100, "Fermium", "Fm", 257, ElementGroup.Actinoid, "2-8-18-32-30-8-2"));
            Atoms.Add(new Atom(101, "Mendelevium", "Md", 258, ElementGroup.Actinoid, "2-8-18-32-31-8-2"));
            Atoms.Add(new Atom(102, "Nobelium", "No", 259, ElementGroup.Actinoid, "2-8-18-32-32-8-2"));
            Atoms.Add(new Atom(103, "Lawrencium", "Lr", 262, ElementGroup.TransitionMetal, "2-8-18-32-32-9-2"));
            Atoms.Add(new Atom(104, "Rutherfordium", "Rf", 261, ElementGroup.TransitionMetal, "2-8-18-32-32-10-2"));
            Atoms.Add(new Atom(105, "Dubnium", "Db", 262, ElementGroup.TransitionMetal, "2-8-18-32-32-11-2"));
            Atoms.Add(new Atom(106, "Seaborgium", "Sg", 266, ElementGroup.TransitionMetal, "2-8-18-32-32-12-2"));
            Atoms.Add(new Atom(107, "Bohrium", "Bh", 264, ElementGroup.TransitionMetal, "2-8-18-32-32-13-2"));
            Atoms.Add(new Atom(108, "Hassium", "Hs", 277, ElementGroup.TransitionMetal, "2-8-18-32-32-14-2"));
            Atoms.Add(new Atom(109, "Meitnerium", "Mt", 268, ElementGroup.TransitionMetal, "2-8-18-32-32-15-2"));
            Atoms.Add(new Atom(110, "Darmstadtium", "Ds", 281, ElementGroup.TransitionMetal, "2-8-18-32-32-17-1"));
            Atoms.Add(new Atom(111, "Roentgenium", "Rg", 280, ElementGroup.TransitionMetal, "2-8-18-32-32-18-1"));
            Atoms.Add(new Atom(112, "Copernicium", "Cn", 285, ElementGroup.TransitionMetal, "2-8-18-32-32-18-2"));
            // Ununtrium, Ununpentium, Ununseptium and Ununoctium have three-letter symbols while
            // every other entry has one or two letters, so a fixed-width layout of symbols needs
            // room for three characters.
            Atoms.Add(new Atom(113, "Ununtrium", "Uut", 286, ElementGroup.PostTransitionMetal, "2-8-18-32-32-18-3"));
            Atoms.Add(new Atom(114, "Flerovium", "Fl", 289, ElementGroup.PostTransitionMetal, "2-8-18-32-32-18-4"));
            Atoms.Add(new Atom(115, "Ununpentium", "Uup", 289, ElementGroup.PostTransitionMetal, "2-8-18-32-32-18-5"));
            Atoms.Add(new Atom(116, "Livermorium", "Lv", 293, ElementGroup.PostTransitionMetal, "2-8-18-32-32-18-6"));
            Atoms.Add(new Atom(117, "Ununseptium", "Uus", 294, ElementGroup.Metalloid, "2-8-18-32-32-18-7"));
            // This is the last append: the list ends with 118 entries numbered 1 through 118 with
            // no gaps, so Atoms.Count equals the highest atomic number present.
            Atoms.Add(new Atom(118, "Ununoctium", "Uuo", 294, ElementGroup.NobleGas, "2-8-18-32-32-18-8"));
        }
    }
}
