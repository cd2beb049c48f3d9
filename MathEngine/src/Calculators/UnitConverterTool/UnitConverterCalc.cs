using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace MathEngine.Calculators.UnitConverterTool
{
	/// <summary>
	/// Holds every unit category with its units. Each unit's factor says how many of the category's
	/// first unit one of that unit equals, so converting between any two units passes through that
	/// first unit.
	/// </summary>
	public class UnitConverterCalc
	{

		/// <summary>
		/// The field is readonly but the list can still change: categories added here after
		/// construction are found by name lookups like any other, and the first match wins.
		/// </summary>
		public readonly List<UnitCategory> UnitCategories = new List<UnitCategory>();

		/// <summary>
		/// The insertion order below is meaningful: ConvertUnitToMasterUnit treats index 0 of each
		/// category as the master unit. Each category therefore starts with a unit whose factor is
		/// 1.
		/// </summary>
		public UnitConverterCalc()
		{
			List<UnitOfMeasurement> uoms = new List<UnitOfMeasurement>();
			// Master unit for Energy. Every factor in this block is joules per one of the named
			// unit, so 2 kilowatt-hour is 2 × 3600000 = 7200000 joules.
			uoms.Add(new UnitOfMeasurement("joule", 1));
			// A leading "→" or "~" is part of the stored name, and lookups match names exactly.
			// Callers must pass the name with that mark to reach the entry.
			uoms.Add(new UnitOfMeasurement("→newton-meter", 1));
			uoms.Add(new UnitOfMeasurement("→watt-second", 1));
			uoms.Add(new UnitOfMeasurement("BTU (international)", 1055.055853));
			uoms.Add(new UnitOfMeasurement("BTU (thermochemical)", 1054.35));
			uoms.Add(new UnitOfMeasurement("calorie (international)", 4.1868));
			uoms.Add(new UnitOfMeasurement("calorie (nutritional)", 4186.8));
			uoms.Add(new UnitOfMeasurement("calorie (thermochemical)", 4.184));
			uoms.Add(new UnitOfMeasurement("electron volt", 1.6021e-19));
			uoms.Add(new UnitOfMeasurement("erg", 1e-7));
			uoms.Add(new UnitOfMeasurement("→dyne-centimeter", 1e-7));
			uoms.Add(new UnitOfMeasurement("foot-pound", 1.355817948));
			uoms.Add(new UnitOfMeasurement("→pound force-foot", 1.355817948));
			uoms.Add(new UnitOfMeasurement("gigaton", 4184000000000000000));
			uoms.Add(new UnitOfMeasurement("gigawatt-hour", 3600000000000));
			uoms.Add(new UnitOfMeasurement("gram force-centimeter", 0.0000980665));
			uoms.Add(new UnitOfMeasurement("gram force-meter", 0.00980665));
			uoms.Add(new UnitOfMeasurement("horsepower-hour", 2684519.537));
			uoms.Add(new UnitOfMeasurement("inch-ounce", 0.007061551814));
			uoms.Add(new UnitOfMeasurement("→ounce force", 0.007061551814));
			uoms.Add(new UnitOfMeasurement("inch-pound", 0.112984829));
			uoms.Add(new UnitOfMeasurement("→pound force-inch", 0.112984829));
			uoms.Add(new UnitOfMeasurement("kilocalorie (international)", 4186.8));
			uoms.Add(new UnitOfMeasurement("kilocalorie (thermochemical)", 4184));
			uoms.Add(new UnitOfMeasurement("kiloelectron volt", 1.6021e-16));
			uoms.Add(new UnitOfMeasurement("kilogram force-centimeter", 0.0980665));
			uoms.Add(new UnitOfMeasurement("kilogram force-meter", 9.80665));
			uoms.Add(new UnitOfMeasurement("kiloton", 4184000000000));
			uoms.Add(new UnitOfMeasurement("kilowatt-hour", 3600000));
			uoms.Add(new UnitOfMeasurement("kilowatt-second", 1000));
			uoms.Add(new UnitOfMeasurement("→kilojoule", 1000));
			uoms.Add(new UnitOfMeasurement("MBTU", 1055055.853));
			uoms.Add(new UnitOfMeasurement("megaelectron volt", 1.6021e-13));
			uoms.Add(new UnitOfMeasurement("megaton", 4184000000000000));
			uoms.Add(new UnitOfMeasurement("megawatt-hour", 3600000000));
			uoms.Add(new UnitOfMeasurement("newton-meter", 1));
			uoms.Add(new UnitOfMeasurement("poundal-foot", 0.04214011));
			uoms.Add(new UnitOfMeasurement("therm", 105505600));
			uoms.Add(new UnitOfMeasurement("→therm (EC)", 105505600));
			uoms.Add(new UnitOfMeasurement("therm (US)", 105480400));
			uoms.Add(new UnitOfMeasurement("ton (explosives)", 4184000000));
			uoms.Add(new UnitOfMeasurement("ton-hour (refrigeration)", 1055055.853));
			uoms.Add(new UnitOfMeasurement("watt-hour", 3600));
			// The category name is the key for GetUnitCategoryByName, and that comparison is
			// case-sensitive.
			UnitCategory ucEnergy = new UnitCategory("Energy", uoms);
			UnitCategories.Add(ucEnergy);


			uoms = new List<UnitOfMeasurement>();
			// Length factors are meters per unit, so 2 foot is 2 × 0.3048 = 0.6096 meters.
			uoms.Add(new UnitOfMeasurement("meter", 1));
			uoms.Add(new UnitOfMeasurement("inch", 0.0254));
			uoms.Add(new UnitOfMeasurement("foot", 0.3048));
			uoms.Add(new UnitOfMeasurement("yard", 0.9144));
			uoms.Add(new UnitOfMeasurement("mile (US)", 1609.344));
			uoms.Add(new UnitOfMeasurement("mile (US survey foot)", 1609.347));
			uoms.Add(new UnitOfMeasurement("mile (Roman)", 1479.804));
			uoms.Add(new UnitOfMeasurement("nautical mile", 1852));
			uoms.Add(new UnitOfMeasurement("caliber", 0.000254));
			uoms.Add(new UnitOfMeasurement("astronomical unit", 149600000000));
			uoms.Add(new UnitOfMeasurement("parsec", 30857292640000000));
			uoms.Add(new UnitOfMeasurement("light year", 9460528405000000));
			uoms.Add(new UnitOfMeasurement("angstrom", 0.0000000001));
			uoms.Add(new UnitOfMeasurement("aln", 0.5937777778));
			uoms.Add(new UnitOfMeasurement("arpent", 58.5216));
			uoms.Add(new UnitOfMeasurement("barleycorn", 0.008466666667));
			uoms.Add(new UnitOfMeasurement("chain", 20.1168));
			uoms.Add(new UnitOfMeasurement("cloth nail", 0.05715));
			uoms.Add(new UnitOfMeasurement("cloth span", 0.2286));
			uoms.Add(new UnitOfMeasurement("famn", 1.781333333));
			uoms.Add(new UnitOfMeasurement("fathom", 1.8288));
			uoms.Add(new UnitOfMeasurement("fermi (femtometer)", 0.000000000000001));
			uoms.Add(new UnitOfMeasurement("furlong", 201.168));
			uoms.Add(new UnitOfMeasurement("hand", 0.1016));
			uoms.Add(new UnitOfMeasurement("ken", 2.11836));
			uoms.Add(new UnitOfMeasurement("kiloparsec", 3.085729264e+19));
			uoms.Add(new UnitOfMeasurement("league", 4828.032));
			uoms.Add(new UnitOfMeasurement("link", 0.201168));
			uoms.Add(new UnitOfMeasurement("megaparsec", 3.085729264e+22));
			uoms.Add(new UnitOfMeasurement("mil", 0.0000254));
			uoms.Add(new UnitOfMeasurement("MIL", 10000));
			uoms.Add(new UnitOfMeasurement("perch", 5.0292));
			uoms.Add(new UnitOfMeasurement("~pole", 5.0292));
			uoms.Add(new UnitOfMeasurement("~rod", 5.0292));
			uoms.Add(new UnitOfMeasurement("pica", 0.004233333333));
			uoms.Add(new UnitOfMeasurement("planck", 1.616255e-35));
			uoms.Add(new UnitOfMeasurement("point", 0.0003527777778));
			uoms.Add(new UnitOfMeasurement("Roman actus", 35.47872));
			uoms.Add(new UnitOfMeasurement("Russian archin", 0.7112));
			uoms.Add(new UnitOfMeasurement("twip", 0.00001763888889));
			uoms.Add(new UnitOfMeasurement("vara castellana", 0.835152));
			uoms.Add(new UnitOfMeasurement("vara conuqera", 2.505456));
			uoms.Add(new UnitOfMeasurement("~vara de tarea", 2.505456));
			uoms.Add(new UnitOfMeasurement("cubit (Greek)", 0.462788));
			uoms.Add(new UnitOfMeasurement("cubit (Biblical)", 0.4572));
			uoms.Add(new UnitOfMeasurement("long cubit (Biblical)", 0.5334));
			uoms.Add(new UnitOfMeasurement("long reed (Biblical)", 3.2004));
			uoms.Add(new UnitOfMeasurement("span (Biblical)", 0.2286));
			uoms.Add(new UnitOfMeasurement("reed (Biblical)", 2.7432));
			uoms.Add(new UnitOfMeasurement("fingerbreadth (Biblical)", 0.01905));
			uoms.Add(new UnitOfMeasurement("handbreadth (Biblical)", 0.0762));
			UnitCategory ucLength = new UnitCategory("Length", uoms);
			UnitCategories.Add(ucLength);


			uoms = new List<UnitOfMeasurement>();
			// Mass factors are grams per unit, so 3 pound is 3 × 453.59237 = 1360.77711 grams.
			uoms.Add(new UnitOfMeasurement("gram", 1));
			uoms.Add(new UnitOfMeasurement("kilogram", 1000));
			uoms.Add(new UnitOfMeasurement("milligram", 0.001));
			uoms.Add(new UnitOfMeasurement("ounce", 28.34952313));
			uoms.Add(new UnitOfMeasurement("pound", 453.59237));
			uoms.Add(new UnitOfMeasurement("poundal", 14.08671957));
			uoms.Add(new UnitOfMeasurement("ton", 907184.74));
			uoms.Add(new UnitOfMeasurement("ton (long)", 1016046.909));
			uoms.Add(new UnitOfMeasurement("ton (metric), tonne", 1000000));
			uoms.Add(new UnitOfMeasurement("carat", 0.2));
			uoms.Add(new UnitOfMeasurement("dyne", 0.001019716213));
			uoms.Add(new UnitOfMeasurement("slug", 14593.90294));
			uoms.Add(new UnitOfMeasurement("dalton", 0.00000000000000000000000166053));
			uoms.Add(new UnitOfMeasurement("grain", 0.06479891));
			uoms.Add(new UnitOfMeasurement("hundredweight", 45359.237));
			uoms.Add(new UnitOfMeasurement("hundredweight (UK)", 50802.34544));
			uoms.Add(new UnitOfMeasurement("kip", 453592.37));
			uoms.Add(new UnitOfMeasurement("pennyweight", 1.55517384));
			uoms.Add(new UnitOfMeasurement("quarter", 11339.80925));
			uoms.Add(new UnitOfMeasurement("quarter (UK)", 12700.58636));
			uoms.Add(new UnitOfMeasurement("quintal", 100000));
			uoms.Add(new UnitOfMeasurement("scruple", 1.2959782));
			uoms.Add(new UnitOfMeasurement("stone", 5669.904625));
			uoms.Add(new UnitOfMeasurement("stone (UK)", 6350.29318));
			uoms.Add(new UnitOfMeasurement("troy ounce", 31.103475));
			uoms.Add(new UnitOfMeasurement("troy pound", 373.2417));
			uoms.Add(new UnitOfMeasurement("assarion (Biblical Roman)", 0.240625));
			uoms.Add(new UnitOfMeasurement("bekah (Biblical Hebrew)", 5.7));
			uoms.Add(new UnitOfMeasurement("denarius (Biblical Roman)", 3.85));
			uoms.Add(new UnitOfMeasurement("didrachma (Biblical Greek)", 6.8));
			uoms.Add(new UnitOfMeasurement("drachma (Biblical Greek)", 3.4));
			uoms.Add(new UnitOfMeasurement("gerah (Biblical Hebrew)", 0.57));
			uoms.Add(new UnitOfMeasurement("lepton (Biblical Roman)", 0.030078125));
			uoms.Add(new UnitOfMeasurement("mina (Biblical Greek)", 340));
			uoms.Add(new UnitOfMeasurement("mina (Biblical Hebrew)", 570));
			uoms.Add(new UnitOfMeasurement("quadrans (Biblical Roman)", 0.06015625));
			uoms.Add(new UnitOfMeasurement("shekel (Biblical Hebrew)", 11.4));
			uoms.Add(new UnitOfMeasurement("talent (Biblical Greek)", 20400));
			uoms.Add(new UnitOfMeasurement("talent (Biblical Hebrew)", 34200));
			uoms.Add(new UnitOfMeasurement("tetradrachma (Biblical Greek)", 13.6));
			UnitCategory ucMass = new UnitCategory("Mass", uoms);
			UnitCategories.Add(ucMass);

			//These temperature conversions are not calculated psmg, so, weirdly, they have
			//conversion factors equal to minus 1 (-1).  This allows them to be input by users
			uoms = new List<UnitOfMeasurement>();
			// Temperature names are matched by the switch statements in
			// ConvertTemperatureUnitToAnotherUnit, so their exact spelling and case must stay in
			// step. Here that is "Kelvin" with a capital letter and the other three in lower case.
			uoms.Add(new UnitOfMeasurement("Kelvin", -1));
			uoms.Add(new UnitOfMeasurement("celsius", -1));
			uoms.Add(new UnitOfMeasurement("fahrenheit", -1));
			uoms.Add(new UnitOfMeasurement("rankine", -1));
			UnitCategory ucTemperature = new UnitCategory("Temperature", uoms);
			UnitCategories.Add(ucTemperature);


			uoms = new List<UnitOfMeasurement>();
			// Volume factors are cubic meters per unit.
			uoms.Add(new UnitOfMeasurement("meter³", 1));
			uoms.Add(new UnitOfMeasurement("liter (millimeter³)", 0.001));
			uoms.Add(new UnitOfMeasurement("inch³", 0.000016387064));
			uoms.Add(new UnitOfMeasurement("foot³", 0.02831684659));
			uoms.Add(new UnitOfMeasurement("yard³", 0.764554858));
			uoms.Add(new UnitOfMeasurement("teaspoon", 0.000004928921594));
			uoms.Add(new UnitOfMeasurement("teaspoon (UK)", 0.000005919388388));
			uoms.Add(new UnitOfMeasurement("ounce", 0.00002957352956));
			uoms.Add(new UnitOfMeasurement("ounce (UK)", 0.00002841306426));
			uoms.Add(new UnitOfMeasurement("cup", 0.0002365882365));
			uoms.Add(new UnitOfMeasurement("cup (UK)", 0.0002841306426));
			uoms.Add(new UnitOfMeasurement("quart", 0.000946352946));
			uoms.Add(new UnitOfMeasurement("quart (UK)", 0.001136522571));
			uoms.Add(new UnitOfMeasurement("gallon", 0.003785411784));
			uoms.Add(new UnitOfMeasurement("gallon (UK)", 0.004546090282));
			uoms.Add(new UnitOfMeasurement("acre-foot", 1233.481838));
			uoms.Add(new UnitOfMeasurement("acre-inch", 102.7901531));
			uoms.Add(new UnitOfMeasurement("barrel (oil)", 0.1589872949));
			uoms.Add(new UnitOfMeasurement("board foot", 0.002359737216));
			uoms.Add(new UnitOfMeasurement("cc", 0.000001));
			uoms.Add(new UnitOfMeasurement("ccf", 2.831684659));
			uoms.Add(new UnitOfMeasurement("cord", 3.624556364));
			uoms.Add(new UnitOfMeasurement("cup", 0.0002365882365));
			uoms.Add(new UnitOfMeasurement("cup (UK)", 0.0002841306426));
			uoms.Add(new UnitOfMeasurement("decistere (decimeter³)", 0.1));
			uoms.Add(new UnitOfMeasurement("dekastere (dekameter³)", 10));
			uoms.Add(new UnitOfMeasurement("dessertspoon", 0.000009857843188));
			uoms.Add(new UnitOfMeasurement("dessertspoon (UK)", 0.00001183877678));
			uoms.Add(new UnitOfMeasurement("dram", 0.000003696716));
			uoms.Add(new UnitOfMeasurement("drop", 0.00000005));
			uoms.Add(new UnitOfMeasurement("dry pint", 0.0005506105));
			uoms.Add(new UnitOfMeasurement("dry quart", 0.001101221));
			uoms.Add(new UnitOfMeasurement("gill", 0.0001182941183));
			uoms.Add(new UnitOfMeasurement("gill (UK)", 0.0001420653213));
			uoms.Add(new UnitOfMeasurement("hogshead", 0.2384809424));
			uoms.Add(new UnitOfMeasurement("hundred-foot³", 2.831684659));
			uoms.Add(new UnitOfMeasurement("minim (US)", 0.0000006161152));
			uoms.Add(new UnitOfMeasurement("Taza (Spanish)", 0.0002365882365));
			uoms.Add(new UnitOfMeasurement("tun", 0.9539237696));
			uoms.Add(new UnitOfMeasurement("bath (Biblical)", 0.022));
			uoms.Add(new UnitOfMeasurement("cab (Biblical)", 0.001222222222));
			uoms.Add(new UnitOfMeasurement("homer (Biblical)", 0.22));
			uoms.Add(new UnitOfMeasurement("→cor (Biblical)", 0.22));
			uoms.Add(new UnitOfMeasurement("hin (Biblical)", 0.003666666667));
			uoms.Add(new UnitOfMeasurement("log (Biblical)", 0.0003055555556));
			UnitCategory ucVolume = new UnitCategory("Volume", uoms);
			UnitCategories.Add(ucVolume);


			uoms = new List<UnitOfMeasurement>();
			// The master entry is "none" with factor 1. The other entries are the plain prefix
			// multipliers.
			uoms.Add(new UnitOfMeasurement("none", 1));
			uoms.Add(new UnitOfMeasurement("yotta-", 1e+24));
			uoms.Add(new UnitOfMeasurement("zetta-", 1e+21));
			uoms.Add(new UnitOfMeasurement("exa-", 1e+18));
			uoms.Add(new UnitOfMeasurement("peta-", 1e+15));
			uoms.Add(new UnitOfMeasurement("tera-", 1e+12));
			uoms.Add(new UnitOfMeasurement("giga-", 1e+9));
			uoms.Add(new UnitOfMeasurement("mega-", 1e+6));
			uoms.Add(new UnitOfMeasurement("kilo-", 1e+3));
			uoms.Add(new UnitOfMeasurement("hecto-", 100));
			uoms.Add(new UnitOfMeasurement("deka-", 10));
			uoms.Add(new UnitOfMeasurement("deci-", 0.1));
			uoms.Add(new UnitOfMeasurement("centi-", 0.01));
			uoms.Add(new UnitOfMeasurement("milli-", 0.001));
			uoms.Add(new UnitOfMeasurement("micro-", 0.000001));
			uoms.Add(new UnitOfMeasurement("nano-", 0.000000001));
			uoms.Add(new UnitOfMeasurement("pico-", 0.000000000001));
			uoms.Add(new UnitOfMeasurement("femto-", 0.000000000000001));
			uoms.Add(new UnitOfMeasurement("atto-", 0.000000000000000001));
			uoms.Add(new UnitOfMeasurement("zepto-", 0.000000000000000000001));
			uoms.Add(new UnitOfMeasurement("yocto-", 0.000000000000000000000001));
			UnitCategory ucMetricPrefixes = new UnitCategory("Metric Prefixes", uoms);
			UnitCategories.Add(ucMetricPrefixes);


			uoms = new List<UnitOfMeasurement>();
			// Acceleration factors are meters per second squared per unit.
			uoms.Add(new UnitOfMeasurement("meter/second²", 1));
			uoms.Add(new UnitOfMeasurement("foot/second²", 0.3048));
			uoms.Add(new UnitOfMeasurement("g", 9.80665));
			uoms.Add(new UnitOfMeasurement("gal", 0.01));
			uoms.Add(new UnitOfMeasurement("inch/second²", 0.0254));
			uoms.Add(new UnitOfMeasurement("mile/second²", 1609.344));
			uoms.Add(new UnitOfMeasurement("yard/second²", 0.9144));
			UnitCategory ucAcceleration = new UnitCategory("Acceleration", uoms);
			UnitCategories.Add(ucAcceleration);

			uoms = new List<UnitOfMeasurement>();
			// Angle factors are radians per unit.
			uoms.Add(new UnitOfMeasurement("radian", 1));
			uoms.Add(new UnitOfMeasurement("circle", 6.283185307));
			uoms.Add(new UnitOfMeasurement("→revolution", 6.283185307));
			uoms.Add(new UnitOfMeasurement("→turn", 6.283185307));
			uoms.Add(new UnitOfMeasurement("degree", 0.01745329252));
			uoms.Add(new UnitOfMeasurement("grad", 0.01570796327));
			uoms.Add(new UnitOfMeasurement("mil", 0.0009817477042));
			uoms.Add(new UnitOfMeasurement("minute", 0.0002908882087));
			uoms.Add(new UnitOfMeasurement("octant", 0.7853981634));
			uoms.Add(new UnitOfMeasurement("right angle", 1.570796327));
			uoms.Add(new UnitOfMeasurement("→quadrant", 1.570796327));
			uoms.Add(new UnitOfMeasurement("second", 0.000004848136811));
			uoms.Add(new UnitOfMeasurement("sextant", 1.047197551));
			uoms.Add(new UnitOfMeasurement("sign", 0.5235987756));
			UnitCategory ucAngle = new UnitCategory("Angle", uoms);
			UnitCategories.Add(ucAngle);

			uoms = new List<UnitOfMeasurement>();
			// Area factors are square meters per unit.
			uoms.Add(new UnitOfMeasurement("meter²", 1));
			uoms.Add(new UnitOfMeasurement("inch²", 0.00064516));
			uoms.Add(new UnitOfMeasurement("yard²", 0.83612736));
			uoms.Add(new UnitOfMeasurement("mile²", 2589988.11));
			uoms.Add(new UnitOfMeasurement("acre", 4046.856422));
			uoms.Add(new UnitOfMeasurement("are (hectometer)²", 100));
			uoms.Add(new UnitOfMeasurement("arpent", 4041.28224));
			uoms.Add(new UnitOfMeasurement("barn", 1e-28));
			uoms.Add(new UnitOfMeasurement("chain²", 404.6856422));
			uoms.Add(new UnitOfMeasurement("cuerda", 3930.395625));
			uoms.Add(new UnitOfMeasurement("foot²", 0.09290304));
			uoms.Add(new UnitOfMeasurement("hectare", 10000));
			uoms.Add(new UnitOfMeasurement("perch²", 25.29285264));
			uoms.Add(new UnitOfMeasurement("→pole²", 25.29285264));
			uoms.Add(new UnitOfMeasurement("→rod²", 25.29285264));
			uoms.Add(new UnitOfMeasurement("plaza", 6400));
			uoms.Add(new UnitOfMeasurement("rood", 1011.714106));
			uoms.Add(new UnitOfMeasurement("section", 2589988.11));
			uoms.Add(new UnitOfMeasurement("township", 93239571.97));
			uoms.Add(new UnitOfMeasurement("varas castellanas cuad", 0.698737));
			uoms.Add(new UnitOfMeasurement("varas conuqueras cuad", 6.288633));
			UnitCategory ucArea = new UnitCategory("Area", uoms);
			UnitCategories.Add(ucArea);

			uoms = new List<UnitOfMeasurement>();
			// Density factors are grams per cubic meter per unit.
			uoms.Add(new UnitOfMeasurement("gram/meter³", 1));
			uoms.Add(new UnitOfMeasurement("gram/liter (kilogram/meter³)", 1000));
			uoms.Add(new UnitOfMeasurement("gram/centimeter³", 1e+6));
			uoms.Add(new UnitOfMeasurement("gram/millimeter³", 1e+9));
			uoms.Add(new UnitOfMeasurement("ounce/foot³", 1001.153961));
			uoms.Add(new UnitOfMeasurement("ounce/gallon", 7489.151707));
			uoms.Add(new UnitOfMeasurement("ounce/inch³", 1729994.044));
			uoms.Add(new UnitOfMeasurement("pound/foot³", 16018.46337));
			uoms.Add(new UnitOfMeasurement("pound/gallon", 119826.4273));
			uoms.Add(new UnitOfMeasurement("pound/inch³", 27679904.71));
			uoms.Add(new UnitOfMeasurement("psi/1000 feet", 2306.658726));
			uoms.Add(new UnitOfMeasurement("ton/yard³", 1186552.843));
			UnitCategory ucDensity = new UnitCategory("Density", uoms);
			UnitCategories.Add(ucDensity);

			uoms = new List<UnitOfMeasurement>();
			// Force factors are newtons per unit.
			uoms.Add(new UnitOfMeasurement("newton (joule/meter)", 1));
			uoms.Add(new UnitOfMeasurement("dyne", 0.00001));
			uoms.Add(new UnitOfMeasurement("gram force", 0.00980665));
			uoms.Add(new UnitOfMeasurement("joule/centimeter (centinewton)", 0.01));
			uoms.Add(new UnitOfMeasurement("kilogram force", 9.80665));
			uoms.Add(new UnitOfMeasurement("kip force", 4448.221615));
			uoms.Add(new UnitOfMeasurement("ounce force", 0.278013851));
			uoms.Add(new UnitOfMeasurement("pound force", 4.448221615));
			uoms.Add(new UnitOfMeasurement("poundal", 0.1382549544));
			UnitCategory ucForce = new UnitCategory("Force", uoms);
			UnitCategories.Add(ucForce);

			uoms = new List<UnitOfMeasurement>();
			// Power factors are watts per unit.
			uoms.Add(new UnitOfMeasurement("watt (joule/second)", 1));
			uoms.Add(new UnitOfMeasurement("joule/minute", 0.016666667));
			uoms.Add(new UnitOfMeasurement("joule/hour", 0.000277778));
			uoms.Add(new UnitOfMeasurement("BTU/hour (international)", 0.2930710702));
			uoms.Add(new UnitOfMeasurement("BTU/hour (thermochemical)", 0.292875));
			uoms.Add(new UnitOfMeasurement("BTU/minute (international)", 17.58426421));
			uoms.Add(new UnitOfMeasurement("BTU/minute (thermochemical)", 17.5725));
			uoms.Add(new UnitOfMeasurement("BTU/second (international)", 1055.055853));
			uoms.Add(new UnitOfMeasurement("BTU/second (thermochemical)", 1054.35));
			uoms.Add(new UnitOfMeasurement("calorie/hour (international)", 0.001163));
			uoms.Add(new UnitOfMeasurement("calorie/hour (thermochemical)", 0.001162222222));
			uoms.Add(new UnitOfMeasurement("calorie/minute (international)", 0.06978));
			uoms.Add(new UnitOfMeasurement("calorie/minute (thermochemical)", 0.06973333333));
			uoms.Add(new UnitOfMeasurement("calorie/second (international)", 4.1868));
			uoms.Add(new UnitOfMeasurement("calorie/second (thermochemical)", 4.184));
			uoms.Add(new UnitOfMeasurement("erg/second", 1e-7));
			uoms.Add(new UnitOfMeasurement("horsepower", 745.6998716));
			uoms.Add(new UnitOfMeasurement("horsepower (boiler)", 9809.70999));
			uoms.Add(new UnitOfMeasurement("horsepower (electric)", 746));
			uoms.Add(new UnitOfMeasurement("horsepower (metric)", 735.4988));
			uoms.Add(new UnitOfMeasurement("horsepower (UK)", 745.7));
			uoms.Add(new UnitOfMeasurement("horsepower (water)", 746.043));
			uoms.Add(new UnitOfMeasurement("kilocalorie/hour (international)", 1.163));
			uoms.Add(new UnitOfMeasurement("kilocalorie/hour (thermochemical)", 1.162222222));
			uoms.Add(new UnitOfMeasurement("kilocalorie/minute (international)", 69.78));
			uoms.Add(new UnitOfMeasurement("kilocalorie/minute (thermochemical)", 69.73333333));
			uoms.Add(new UnitOfMeasurement("kilocalorie/second (international)", 4186.8));
			uoms.Add(new UnitOfMeasurement("kilocalorie/second (thermochemical)", 4184));
			uoms.Add(new UnitOfMeasurement("MBTU/hour", 293.0710702));
			uoms.Add(new UnitOfMeasurement("pferdestarke (ps)", 735.49875));
			uoms.Add(new UnitOfMeasurement("pound-foot/hour", 0.0003766160968));
			uoms.Add(new UnitOfMeasurement("pound-foot/minute", 0.02259696581));
			uoms.Add(new UnitOfMeasurement("pound-foot/second", 1.355817948));
			uoms.Add(new UnitOfMeasurement("ton (refrigeration)", 3516.852842));
			UnitCategory ucPower = new UnitCategory("Power", uoms);
			UnitCategories.Add(ucPower);

			uoms = new List<UnitOfMeasurement>();
			// Pressure factors are pascals per unit.
			uoms.Add(new UnitOfMeasurement("pascal (newton/meter²)", 1));
			uoms.Add(new UnitOfMeasurement("atmosphere", 101325));
			uoms.Add(new UnitOfMeasurement("bar", 100000));
			uoms.Add(new UnitOfMeasurement("psi (pound/inch²)", 6894.757293));
			uoms.Add(new UnitOfMeasurement("centimeter mercury (0C)", 1333.223684));
			uoms.Add(new UnitOfMeasurement("centimeter water (4C)", 98.0638));
			uoms.Add(new UnitOfMeasurement("dyne/centimeter² (centi-newton/meter²)", 0.01));
			uoms.Add(new UnitOfMeasurement("foot water (60F)", 2986.08));
			uoms.Add(new UnitOfMeasurement("inch mercury (32F)", 3386.388158));
			uoms.Add(new UnitOfMeasurement("inch water (60F)", 248.84));
			uoms.Add(new UnitOfMeasurement("kilogram/centimeter²", 98066.5));
			uoms.Add(new UnitOfMeasurement("kilogram/meter²", 9.80665));
			uoms.Add(new UnitOfMeasurement("kilogram/millimeter²", 9806650));
			uoms.Add(new UnitOfMeasurement("kip/inch²", 6894757.293));
			uoms.Add(new UnitOfMeasurement("microbar (decinewton/meter²)", 0.1));
			uoms.Add(new UnitOfMeasurement("millibar (hecto-newton/meter²)", 100));
			uoms.Add(new UnitOfMeasurement("millimeter mercury (0C)", 133.3223684));
			uoms.Add(new UnitOfMeasurement("newton/centimeter²", 10000));
			uoms.Add(new UnitOfMeasurement("newton/millimeter²", 1000000));
			uoms.Add(new UnitOfMeasurement("pound/foot²", 47.88025898));
			uoms.Add(new UnitOfMeasurement("ton/foot²", 95760.51796));
			uoms.Add(new UnitOfMeasurement("ton/inch²", 13789514.59));
			uoms.Add(new UnitOfMeasurement("torr", 133.3223684));
			UnitCategory ucPressure = new UnitCategory("Pressure", uoms);
			UnitCategories.Add(ucPressure);

			uoms = new List<UnitOfMeasurement>();
			// Time factors are seconds per unit. In this list a month counts as 30 days and a year
			// as 365 days: 365 × 86400 = 31536000.
			uoms.Add(new UnitOfMeasurement("second", 1));
			uoms.Add(new UnitOfMeasurement("minute", 60));
			uoms.Add(new UnitOfMeasurement("hour", 3600));
			uoms.Add(new UnitOfMeasurement("day", 86400));
			uoms.Add(new UnitOfMeasurement("week", 604800));
			uoms.Add(new UnitOfMeasurement("month", 2592000));
			uoms.Add(new UnitOfMeasurement("year", 31536000));
			uoms.Add(new UnitOfMeasurement("leap year", 31622400));
			uoms.Add(new UnitOfMeasurement("mean year", 31557600));
			uoms.Add(new UnitOfMeasurement("decade", 315360000));
			uoms.Add(new UnitOfMeasurement("century", 3153600000));
			uoms.Add(new UnitOfMeasurement("millennium", 31536000000));
			uoms.Add(new UnitOfMeasurement("fortnight", 1209600));
			uoms.Add(new UnitOfMeasurement("novennial", 283824000));
			uoms.Add(new UnitOfMeasurement("octennial", 252288000));
			uoms.Add(new UnitOfMeasurement("quindecennial", 473040000));
			uoms.Add(new UnitOfMeasurement("septennial", 220752000));
			uoms.Add(new UnitOfMeasurement("shake", 1e-8));
			uoms.Add(new UnitOfMeasurement("sidereal day", 86164.091));
			uoms.Add(new UnitOfMeasurement("sidereal hour", 3590.17));
			uoms.Add(new UnitOfMeasurement("sidereal year", 31558149.5));
			uoms.Add(new UnitOfMeasurement("sidereal month", 2551443.84));
			uoms.Add(new UnitOfMeasurement("tropical year", 31556926.08));
			UnitCategory ucTime = new UnitCategory("Time", uoms);
			UnitCategories.Add(ucTime);

			uoms = new List<UnitOfMeasurement>();
			// Velocity factors are meters per second per unit.
			uoms.Add(new UnitOfMeasurement("meter/second", 1));
			uoms.Add(new UnitOfMeasurement("mile/hour", 0.44704));
			uoms.Add(new UnitOfMeasurement("kilometer/hour", 0.2777777778));
			uoms.Add(new UnitOfMeasurement("centimeter/minute", 0.0001666666667));
			uoms.Add(new UnitOfMeasurement("centimeter/hour", 2.777777778e-6));
			uoms.Add(new UnitOfMeasurement("foot/second", 0.3048));
			uoms.Add(new UnitOfMeasurement("foot/minute", 0.00508));
			uoms.Add(new UnitOfMeasurement("foot/hour", 0.00008466666667));
			uoms.Add(new UnitOfMeasurement("kilometer/minute", 16.66666667));
			uoms.Add(new UnitOfMeasurement("knot", 0.5144444444));
			uoms.Add(new UnitOfMeasurement("light", 299792458));
			uoms.Add(new UnitOfMeasurement("mach (at sea level)", 331.46));
			uoms.Add(new UnitOfMeasurement("mach (SI standard)", 295.0464));
			uoms.Add(new UnitOfMeasurement("meter/hour", 0.0002777777778));
			uoms.Add(new UnitOfMeasurement("meter/minute", 0.01666666667));
			uoms.Add(new UnitOfMeasurement("mile/minute", 26.8224));
			uoms.Add(new UnitOfMeasurement("mile/second", 1609.344));
			uoms.Add(new UnitOfMeasurement("yard/hour", 0.000254));
			uoms.Add(new UnitOfMeasurement("yard/minute", 0.01524));
			uoms.Add(new UnitOfMeasurement("yard/second", 0.9144));
			UnitCategory ucVelocity = new UnitCategory("Velocity", uoms);
			UnitCategories.Add(ucVelocity);

			uoms = new List<UnitOfMeasurement>();
			// Data factors are bits per unit. Binary units use powers of 1024 and decimal units
			// use powers of 1000, for example Kibibyte 8 × 1024 = 8192 and Kilobyte 8 × 1000 =
			// 8000.
			uoms.Add(new UnitOfMeasurement("Bit (bit/second)", 1));
			uoms.Add(new UnitOfMeasurement("Byte", 8));
			uoms.Add(new UnitOfMeasurement("Kibibyte (KiB)", 8192));
			uoms.Add(new UnitOfMeasurement("Mebibyte (MiB)", 8388608));
			uoms.Add(new UnitOfMeasurement("Gibibyte (GiB)", 8589934592));
			uoms.Add(new UnitOfMeasurement("Tebibyte (TiB)", 8796093022208));
			uoms.Add(new UnitOfMeasurement("Kibibit (Kib)", 1024));
			uoms.Add(new UnitOfMeasurement("Mebibit (Mib)", 1048576));
			uoms.Add(new UnitOfMeasurement("Gibibit (Gib)", 1073741824));
			uoms.Add(new UnitOfMeasurement("Tebibit (Tib)", 1099511627776));
			uoms.Add(new UnitOfMeasurement("Kilobyte (KB)", 8000));
			uoms.Add(new UnitOfMeasurement("Megabyte (MB)", 8000000));
			uoms.Add(new UnitOfMeasurement("Gigabyte (GB)", 8000000000));
			uoms.Add(new UnitOfMeasurement("CD 650 (681.984 MB)", 5455872000));
			uoms.Add(new UnitOfMeasurement("CD 700 (737.280 MB)", 5898240000));
			uoms.Add(new UnitOfMeasurement("DVD 1 Layer (4.7 GB)", 37600000000));
			uoms.Add(new UnitOfMeasurement("DVD 2 Layer (8.5 GB)", 68000000000));
			uoms.Add(new UnitOfMeasurement("HD-DVD 1 Layer (15 GB)", 120000000000));
			uoms.Add(new UnitOfMeasurement("HD-DVD 2 Layer (30 GB)", 240000000000));
			uoms.Add(new UnitOfMeasurement("Blue-Ray 1 Layer (25 GB)", 200000000000));
			uoms.Add(new UnitOfMeasurement("Blue-Ray 2 Layer (50 GB)", 400000000000));
			uoms.Add(new UnitOfMeasurement("InPhase Disc, 1st Gen. (300 GB)", 2400000000000));
			uoms.Add(new UnitOfMeasurement("Floppy Disk 3.5' HD 1.44 (1.475 MB)", 11800000));
			uoms.Add(new UnitOfMeasurement("USB 1.1, Full-speed (12 Mbps)", 12000000));
			uoms.Add(new UnitOfMeasurement("USB 2.0, High-speed (480 Mbps)", 480000000));
			uoms.Add(new UnitOfMeasurement("FireWire, 1394a S400 (393.216 Mbps)", 393216000));
			uoms.Add(new UnitOfMeasurement("FireWire, 1394b S800 (786.432 Mbps)", 786432000));
			uoms.Add(new UnitOfMeasurement("FireWire, 1394b S1600 (1572.864 Mbps)", 1572864000));
			uoms.Add(new UnitOfMeasurement("FireWire, 1394b S3200 (3.145728 Gbps)", 3145728000));
			uoms.Add(new UnitOfMeasurement("Bluetooth 2 (3 Mbps)", 3000000));
			uoms.Add(new UnitOfMeasurement("IrDA-FIR (4 Mbps)", 4000000));
			uoms.Add(new UnitOfMeasurement("WiFi, 802.11a, b, g (54 Mbps)", 54000000));
			uoms.Add(new UnitOfMeasurement("WiFi, 802.11g revision (108 Mbps)", 108000000));
			uoms.Add(new UnitOfMeasurement("WiFi, 802.11n (540 Mbps)", 540000000));
			uoms.Add(new UnitOfMeasurement("Ethernet (10base-X)", 10000000));
			uoms.Add(new UnitOfMeasurement("Fast Ethernet (100base-X)", 100000000));
			uoms.Add(new UnitOfMeasurement("Gigabit Ethernet (1000base-X)", 1000000000));
			uoms.Add(new UnitOfMeasurement("10 Gigabit Ethernet (10Gbase-X)", 10000000000));
			uoms.Add(new UnitOfMeasurement("PCI Express x16 link (40 Gbps)", 40000000000));
			uoms.Add(new UnitOfMeasurement("modem (56 KB)", 56000));
			UnitCategory ucData = new UnitCategory("Data", uoms);
			UnitCategories.Add(ucData);

			uoms = new List<UnitOfMeasurement>();
			// Resolution factors are expressed relative to pixels per inch.
			uoms.Add(new UnitOfMeasurement("pixel/inch", 1));
			uoms.Add(new UnitOfMeasurement("→dot/inch", 1));
			uoms.Add(new UnitOfMeasurement("dot/meter", 0.0254000000001016));
			uoms.Add(new UnitOfMeasurement("dot/millimeter", 25.39999983236));
			UnitCategory ucDigitalImageResolution = new UnitCategory("Digital Image Resolution", uoms);
			UnitCategories.Add(ucDigitalImageResolution);

			uoms = new List<UnitOfMeasurement>();
			uoms.Add(new UnitOfMeasurement("joule/meter³", 1));
			uoms.Add(new UnitOfMeasurement("BTU/foot³", 37258.94617));
			uoms.Add(new UnitOfMeasurement("calorie/centimeter³", 4186800));
			uoms.Add(new UnitOfMeasurement("CHU/foot³", 67066.1024540963));
			uoms.Add(new UnitOfMeasurement("kilocalorie/meter³", 4186.8));
			uoms.Add(new UnitOfMeasurement("therm/foot³", 3725894580.78313));
			uoms.Add(new UnitOfMeasurement("therm/gallon (UK)", 23207984281.4375));
			UnitCategory ucCalorificValue = new UnitCategory("Calorific Value", uoms);
			UnitCategories.Add(ucCalorificValue);

			uoms = new List<UnitOfMeasurement>();
			uoms.Add(new UnitOfMeasurement("meter/meter²", 1));
			uoms.Add(new UnitOfMeasurement("meter/liter", 1000));
			uoms.Add(new UnitOfMeasurement("meter/centimeter²", 1000000));
			uoms.Add(new UnitOfMeasurement("mile/gallon (UK)", 354006.189955917));
			uoms.Add(new UnitOfMeasurement("mile/gallon (US)", 425143.707497626));
			uoms.Add(new UnitOfMeasurement("meter/gallon (UK)", 219.9687986));
			uoms.Add(new UnitOfMeasurement("meter/gallon (US)", 264.1720524));
			uoms.Add(new UnitOfMeasurement("meter/cup", 4226.752838));
			uoms.Add(new UnitOfMeasurement("meter/cup (UK)", 3519.500777));
			uoms.Add(new UnitOfMeasurement("meter/fluid ounce", 33814.0227));
			uoms.Add(new UnitOfMeasurement("meter/fluid ounce (UK)", 35195.00777));
			uoms.Add(new UnitOfMeasurement("meter/pint", 2113.376419));
			uoms.Add(new UnitOfMeasurement("meter/pint (UK)", 1759.750389));
			uoms.Add(new UnitOfMeasurement("meter/quart", 1056.688209));
			uoms.Add(new UnitOfMeasurement("meter/quart (UK)", 879.8751948));
			uoms.Add(new UnitOfMeasurement("nautical mile/gallon (US)", 489575.5247));
			uoms.Add(new UnitOfMeasurement("nautical mile/liter", 1853244.96));
			UnitCategory ucFuelEfficiency = new UnitCategory("Fuel Efficiency", uoms);
			UnitCategories.Add(ucFuelEfficiency);

			uoms = new List<UnitOfMeasurement>();
			uoms.Add(new UnitOfMeasurement("kilowatt/ton", 1));
			uoms.Add(new UnitOfMeasurement("COP (coefficient of performance)", 0.284608378870674));
			uoms.Add(new UnitOfMeasurement("EER (energy efficiency ratio)", 0.0833333333333333));
			UnitCategory ucHVACEfficiency = new UnitCategory("HVAC Efficiency", uoms);
			UnitCategories.Add(ucHVACEfficiency);

			uoms = new List<UnitOfMeasurement>();
			uoms.Add(new UnitOfMeasurement("farad", 1));
			uoms.Add(new UnitOfMeasurement("abfarad", 1e+9));
			uoms.Add(new UnitOfMeasurement("statfarad", 0.000000000001112650000018254));
			UnitCategory ucCapacitance = new UnitCategory("Capacitance", uoms);
			UnitCategories.Add(ucCapacitance);

			uoms = new List<UnitOfMeasurement>();
			uoms.Add(new UnitOfMeasurement("coulomb", 1));
			uoms.Add(new UnitOfMeasurement("→ampere-second", 1));
			uoms.Add(new UnitOfMeasurement("abcoulomb", 10));
			uoms.Add(new UnitOfMeasurement("ampere-hour", 3599.999999712));
			uoms.Add(new UnitOfMeasurement("ampere-minute", 59.999999988));
			uoms.Add(new UnitOfMeasurement("coulomb (international)", 0.999835027220509));
			uoms.Add(new UnitOfMeasurement("electronic charge", 1.60220000004646e-19));
			uoms.Add(new UnitOfMeasurement("faraday (chem)", 96489.9838572257));
			uoms.Add(new UnitOfMeasurement("franklin", 3.33564604792656e-10));
			uoms.Add(new UnitOfMeasurement("→statcoulomb", 3.33564604792656e-10));
			UnitCategory ucCharge = new UnitCategory("Charge", uoms);
			UnitCategories.Add(ucCharge);

			uoms = new List<UnitOfMeasurement>();
			uoms.Add(new UnitOfMeasurement("siemens", 1));
			uoms.Add(new UnitOfMeasurement("→mho", 1));
			uoms.Add(new UnitOfMeasurement("gemmho", 0.000001));
			uoms.Add(new UnitOfMeasurement("statmho", 1.11234705228031e-12));
			UnitCategory ucConductance = new UnitCategory("Conductance", uoms);
			UnitCategories.Add(ucConductance);

			uoms = new List<UnitOfMeasurement>();
			uoms.Add(new UnitOfMeasurement("siemens/meter", 1));
			uoms.Add(new UnitOfMeasurement("→mho/meter", 1));
			uoms.Add(new UnitOfMeasurement("Abmho/centimeter", 1e+11));
			uoms.Add(new UnitOfMeasurement("Abmho/meter", 1e+9));
			uoms.Add(new UnitOfMeasurement("mho/centimeter", 100));
			uoms.Add(new UnitOfMeasurement("Statmho/centimeter", 0.000000000111265345600193));
			uoms.Add(new UnitOfMeasurement("Statmho/meter", 0.0000000000111265345600193));
			UnitCategory ucConductivity = new UnitCategory("Conductivity", uoms);
			UnitCategories.Add(ucConductivity);

			uoms = new List<UnitOfMeasurement>();
			uoms.Add(new UnitOfMeasurement("ampere", 1));
			uoms.Add(new UnitOfMeasurement("abampere", 10));
			uoms.Add(new UnitOfMeasurement("→deka-ampere", 10));
			uoms.Add(new UnitOfMeasurement("→biot", 10));
			uoms.Add(new UnitOfMeasurement("→CGS e.m. Unit", 10));
			uoms.Add(new UnitOfMeasurement("→EMU of current", 10));
			uoms.Add(new UnitOfMeasurement("statampere", 3.335641e-10));
			uoms.Add(new UnitOfMeasurement("→CGS e.s. unit", 3.335641e-10));
			uoms.Add(new UnitOfMeasurement("→ESU of current", 3.335641e-10));
			UnitCategory ucCurrent = new UnitCategory("Current", uoms);
			UnitCategories.Add(ucCurrent);

			uoms = new List<UnitOfMeasurement>();
			uoms.Add(new UnitOfMeasurement("volt/meter", 1));
			uoms.Add(new UnitOfMeasurement("joule/coulomb", 1));
			uoms.Add(new UnitOfMeasurement("Abvolt/centimeter", 1e-6));
			uoms.Add(new UnitOfMeasurement("kilovolt/centimeter", 100000));
			uoms.Add(new UnitOfMeasurement("Statvolt/centimeter", 29979.19999934));
			uoms.Add(new UnitOfMeasurement("Statvolt/inch", 11802.834645298));
			uoms.Add(new UnitOfMeasurement("volt/centimeter", 100));
			uoms.Add(new UnitOfMeasurement("volt/inch", 39.3700787401575));
			UnitCategory ucElectricField = new UnitCategory("Electric Field", uoms);
			UnitCategories.Add(ucElectricField);

			uoms = new List<UnitOfMeasurement>();
			uoms.Add(new UnitOfMeasurement("volt", 1));
			uoms.Add(new UnitOfMeasurement("abvolt", 1e-8));
			uoms.Add(new UnitOfMeasurement("electromagnetic unit (emu potential)", 1e-8));
			uoms.Add(new UnitOfMeasurement("statvolt", 299.792458));
			uoms.Add(new UnitOfMeasurement("electrostatic unit (esu potential)", 299.792458));
			UnitCategory ucElectricPotential = new UnitCategory("Electric Potential", uoms);
			UnitCategories.Add(ucElectricPotential);

			uoms = new List<UnitOfMeasurement>();
			uoms.Add(new UnitOfMeasurement("henry", 1));
			uoms.Add(new UnitOfMeasurement("abhenry", 1e-9));
			uoms.Add(new UnitOfMeasurement("→EMU of industance", 1e-9));
			uoms.Add(new UnitOfMeasurement("ESU of inductance", 898755199781.912));
			uoms.Add(new UnitOfMeasurement("stathenry", 898755199781.912));
			UnitCategory ucInductance = new UnitCategory("Inductance", uoms);
			UnitCategories.Add(ucInductance);

			uoms = new List<UnitOfMeasurement>();
			uoms.Add(new UnitOfMeasurement("ampere/meter", 1));
			uoms.Add(new UnitOfMeasurement("Abamphere/centimeter", 1000));
			uoms.Add(new UnitOfMeasurement("Abampere/inch", 393.700787401575));
			uoms.Add(new UnitOfMeasurement("Abampere/meter", 10));
			uoms.Add(new UnitOfMeasurement("ampere/centimeter", 100));
			uoms.Add(new UnitOfMeasurement("amphere/inch", 39.3700787401575));
			uoms.Add(new UnitOfMeasurement("gilbert/centimeter", 79.5774715102267));
			uoms.Add(new UnitOfMeasurement("→oersted", 79.5774715102267));
			uoms.Add(new UnitOfMeasurement("oersted (International)", 79.5643434008614));
			UnitCategory ucLinearCurrentDensity = new UnitCategory("Linear Current Density", uoms);
			UnitCategories.Add(ucLinearCurrentDensity);

			uoms = new List<UnitOfMeasurement>();
			uoms.Add(new UnitOfMeasurement("weber", 1));
			uoms.Add(new UnitOfMeasurement("→tesla meter²", 1));
			uoms.Add(new UnitOfMeasurement("→volt second", 1));
			uoms.Add(new UnitOfMeasurement("gauss centimeter²", 0.00000001));
			uoms.Add(new UnitOfMeasurement("→line", 0.00000001));
			uoms.Add(new UnitOfMeasurement("→maxwell", 0.00000001));
			uoms.Add(new UnitOfMeasurement("kiloline", 0.00001));
			uoms.Add(new UnitOfMeasurement("megaline", 0.01));
			uoms.Add(new UnitOfMeasurement("tesla centimeter²", 0.0001));
			UnitCategory ucMagneticFlux = new UnitCategory("Magnetic Flux", uoms);
			UnitCategories.Add(ucMagneticFlux);

			uoms = new List<UnitOfMeasurement>();
			uoms.Add(new UnitOfMeasurement("tesla", 1));
			uoms.Add(new UnitOfMeasurement("→maxwell/meter²", 1));
			uoms.Add(new UnitOfMeasurement("→weber/meter²", 1));
			uoms.Add(new UnitOfMeasurement("gauss", 0.0001));
			uoms.Add(new UnitOfMeasurement("→line/centimeter²", 0.0001));
			uoms.Add(new UnitOfMeasurement("→maxwell/centimeter²", 0.0001));
			uoms.Add(new UnitOfMeasurement("gauss (International)", 0.000100033100002476));
			uoms.Add(new UnitOfMeasurement("maxwell/inch²", 0.0000155000310006200));
			uoms.Add(new UnitOfMeasurement("weber/centimeter²", 10000));
			uoms.Add(new UnitOfMeasurement("weber/inch²", 1550.0031000062));
			UnitCategory ucMagneticFluxDensity = new UnitCategory("Magnetic Flux Density", uoms);
			UnitCategories.Add(ucMagneticFluxDensity);

			uoms = new List<UnitOfMeasurement>();
			uoms.Add(new UnitOfMeasurement("gilbert", 1));
			uoms.Add(new UnitOfMeasurement("Abampere turn", 12.5663706200358));
			uoms.Add(new UnitOfMeasurement("ampere turn", 1.25663706200358));
			uoms.Add(new UnitOfMeasurement("kiloampere turn", 1256.63706200358));
			uoms.Add(new UnitOfMeasurement("milliampere turn", 0.00125663706200358));
			UnitCategory ucMagnetomotiveForce = new UnitCategory("Magnetomotive Force", uoms);
			UnitCategories.Add(ucMagnetomotiveForce);

			uoms = new List<UnitOfMeasurement>();
			uoms.Add(new UnitOfMeasurement("ohm", 1));
			uoms.Add(new UnitOfMeasurement("Abohm", 0.000000001));
			uoms.Add(new UnitOfMeasurement("ohm (International)", 1.00049499990368));
			uoms.Add(new UnitOfMeasurement("Statohm", 898752432401.558));
			UnitCategory ucResistance = new UnitCategory("Resistance", uoms);
			UnitCategories.Add(ucResistance);

			uoms = new List<UnitOfMeasurement>();
			uoms.Add(new UnitOfMeasurement("ohm meter", 1));
			uoms.Add(new UnitOfMeasurement("Abohm centimeter", 1e-11));
			uoms.Add(new UnitOfMeasurement("circular mil ohm/foot", 1.66242611301008e-9));
			uoms.Add(new UnitOfMeasurement("microhm centimeter", 1e-8));
			uoms.Add(new UnitOfMeasurement("microhm inch", 25.4000000001016e-9));
			uoms.Add(new UnitOfMeasurement("ohm centimeter", 0.01));
			uoms.Add(new UnitOfMeasurement("ohm inch", 0.0254000000001016));
			uoms.Add(new UnitOfMeasurement("Statohm centimeter", 8987524324.01558));
			UnitCategory ucResistivity = new UnitCategory("Resistivity", uoms);
			UnitCategories.Add(ucResistivity);

			uoms = new List<UnitOfMeasurement>();
			uoms.Add(new UnitOfMeasurement("amphere/meter²", 1));
			uoms.Add(new UnitOfMeasurement("Abampere/centimeter²", 100000));
			uoms.Add(new UnitOfMeasurement("ampere/centimeter²", 10000));
			uoms.Add(new UnitOfMeasurement("ampere/circular mil", 1973525240.99076));
			uoms.Add(new UnitOfMeasurement("ampere/inch²", 1550.0031000062));
			uoms.Add(new UnitOfMeasurement("ampere/mil²", 1550003100.0062));
			UnitCategory ucSurfaceCurrentDensity = new UnitCategory("Surface Current Density", uoms);
			UnitCategories.Add(ucSurfaceCurrentDensity);

			uoms = new List<UnitOfMeasurement>();
			uoms.Add(new UnitOfMeasurement("coulomb/meter³", 1));
			uoms.Add(new UnitOfMeasurement("Abcoulomb/centimeter³", 10000000));
			uoms.Add(new UnitOfMeasurement("Abcoulomb/inch³", 610237.4409));
			uoms.Add(new UnitOfMeasurement("Abcoulomb/meter³", 10));
			uoms.Add(new UnitOfMeasurement("coulomb/centimeter³", 1e+6));
			uoms.Add(new UnitOfMeasurement("coulomb/inch³", 61023.74409));
			UnitCategory ucVolumeChargeDensity = new UnitCategory("Volume Charge Density", uoms);
			UnitCategories.Add(ucVolumeChargeDensity);

			uoms = new List<UnitOfMeasurement>();
			uoms.Add(new UnitOfMeasurement("joule/kilogram K", 1));
			uoms.Add(new UnitOfMeasurement("joule/kilogram C", 1));
			uoms.Add(new UnitOfMeasurement("BTU/pound F", 4186.8));
			uoms.Add(new UnitOfMeasurement("BTU/pound R", 4186.8));
			uoms.Add(new UnitOfMeasurement("calorie/gram C", 4186.8));
			uoms.Add(new UnitOfMeasurement("CHU/pound C", 4186.8));
			uoms.Add(new UnitOfMeasurement("kilocalorie/kilogram C", 4186.8));
			uoms.Add(new UnitOfMeasurement("kilojoule/kilogram K", 1000));
			uoms.Add(new UnitOfMeasurement("kilojoule/kilogram C", 1000));
			UnitCategory ucEntropy = new UnitCategory("Entropy", uoms);
			UnitCategories.Add(ucEntropy);

			uoms = new List<UnitOfMeasurement>();
			uoms.Add(new UnitOfMeasurement("joule/kilogram K", 1));
			uoms.Add(new UnitOfMeasurement("joule/kilogram C", 1));
			uoms.Add(new UnitOfMeasurement("BTU/pound C", 2326));
			uoms.Add(new UnitOfMeasurement("BTU/pound F", 4186.8));
			uoms.Add(new UnitOfMeasurement("BTU/pound R", 4186.8));
			uoms.Add(new UnitOfMeasurement("calorie/gram C", 4186.8));
			uoms.Add(new UnitOfMeasurement("CHU/pound C", 4186.8));
			uoms.Add(new UnitOfMeasurement("kilocalorie/kilogram C", 4186.8));
			uoms.Add(new UnitOfMeasurement("kilojoule/kilogram K", 1000));
			uoms.Add(new UnitOfMeasurement("kilojoule/kilogram C", 1000));
			uoms.Add(new UnitOfMeasurement("joule/gram K", 1000));
			UnitCategory ucHeatCapacity = new UnitCategory("Heat Capacity", uoms);
			UnitCategories.Add(ucHeatCapacity);

			uoms = new List<UnitOfMeasurement>();
			uoms.Add(new UnitOfMeasurement("watt/meter²", 1));
			uoms.Add(new UnitOfMeasurement("→joule/second meter²", 1));
			uoms.Add(new UnitOfMeasurement("BTU/hour foot²", 3.154590778));
			uoms.Add(new UnitOfMeasurement("BTU/minute foot²", 189.275446539));
			uoms.Add(new UnitOfMeasurement("calorie/second centimeter²", 41868));
			uoms.Add(new UnitOfMeasurement("CHU/hour foot²", 5.678263398));
			uoms.Add(new UnitOfMeasurement("dyne/hour centimeter", 2.78e-7));
			uoms.Add(new UnitOfMeasurement("erg/hour millimeter²", 2.7778e-5));
			uoms.Add(new UnitOfMeasurement("foot pound/minute foot²", 0.243231716));
			uoms.Add(new UnitOfMeasurement("gram calorie/hour centimeter²", 11.6300000010000));
			uoms.Add(new UnitOfMeasurement("horsepower (metric)/foot²", 7916.842658021));
			uoms.Add(new UnitOfMeasurement("horsepower (UK)/foot²", 8026.646617253));
			uoms.Add(new UnitOfMeasurement("kilocalorie/hour foot²", 12.51842782));
			uoms.Add(new UnitOfMeasurement("kilocalorie/hour meter²", 1.163));
			uoms.Add(new UnitOfMeasurement("kilowatt/meter²", 1000));
			uoms.Add(new UnitOfMeasurement("watt/centimeter²", 10000));
			uoms.Add(new UnitOfMeasurement("watt/inch²", 1550.003101141));
			UnitCategory ucHeatFluxDensity = new UnitCategory("Heat Flux Density", uoms);
			UnitCategories.Add(ucHeatFluxDensity);

			uoms = new List<UnitOfMeasurement>();
			uoms.Add(new UnitOfMeasurement("joule/second meter² K", 1));
			uoms.Add(new UnitOfMeasurement("→watt/meter² K", 1));
			uoms.Add(new UnitOfMeasurement("→watt/meter² C", 1));
			uoms.Add(new UnitOfMeasurement("BTU/hour foot² F", 5.678263398));
			uoms.Add(new UnitOfMeasurement("→CHU/hour foot² C", 5.678263398));
			uoms.Add(new UnitOfMeasurement("calorie/second centimeter² C", 41868));
			uoms.Add(new UnitOfMeasurement("kilocalorie/hour foot² C", 12.51842782));
			uoms.Add(new UnitOfMeasurement("kilocalorie/hour meter² C", 1.163));
			UnitCategory ucHeatTransferCoefficient = new UnitCategory("Heat Transfer Coefficient", uoms);
			UnitCategories.Add(ucHeatTransferCoefficient);

			uoms = new List<UnitOfMeasurement>();
			uoms.Add(new UnitOfMeasurement("kilojoule/kilogram K", 1));
			uoms.Add(new UnitOfMeasurement("BTU/pound F", 4.1868));
			uoms.Add(new UnitOfMeasurement("→calorie/gram C", 4.1868));
			UnitCategory ucSpecificHeat = new UnitCategory("Specific Heat", uoms);
			UnitCategories.Add(ucSpecificHeat);

			uoms = new List<UnitOfMeasurement>();
			// These are temperature differences, not readings, so they are plain factors with no
			// offset. One Fahrenheit degree is 5/9 ≈ 0.5555555556 of a Kelvin.
			uoms.Add(new UnitOfMeasurement("Kelvin", 1));
			uoms.Add(new UnitOfMeasurement("Celsius", 1));
			uoms.Add(new UnitOfMeasurement("Fahrenheit", 0.5555555556));
			uoms.Add(new UnitOfMeasurement("→Rankine", 0.5555555556));
			uoms.Add(new UnitOfMeasurement("Reaumur", 1.25));
			UnitCategory ucTemperatureInterval = new UnitCategory("Temperature Interval", uoms);
			UnitCategories.Add(ucTemperatureInterval);

			uoms = new List<UnitOfMeasurement>();
			// Expansion is per degree, so each factor is the inverse of the matching interval
			// factor: Fahrenheit 1.8 = 1 / 0.5555555556.
			uoms.Add(new UnitOfMeasurement("length/length/Kelvin", 1));
			uoms.Add(new UnitOfMeasurement("length/length/Celsius", 1));
			uoms.Add(new UnitOfMeasurement("length/length/Fahrenheit", 1.8));
			uoms.Add(new UnitOfMeasurement("length/length/Rankine", 1.8));
			uoms.Add(new UnitOfMeasurement("length/length/Reaumur", 0.8));
			UnitCategory ucThermalExpansion = new UnitCategory("Thermal Expansion", uoms);
			UnitCategories.Add(ucThermalExpansion);

			uoms = new List<UnitOfMeasurement>();
			uoms.Add(new UnitOfMeasurement("meter/candle", 1));
			uoms.Add(new UnitOfMeasurement("→lumen/meter²", 1));
			uoms.Add(new UnitOfMeasurement("→lux", 1));
			uoms.Add(new UnitOfMeasurement("centimeter-candle", 10000));
			uoms.Add(new UnitOfMeasurement("flame", 43.05564167));
			uoms.Add(new UnitOfMeasurement("foot-candle", 10.76391042));
			uoms.Add(new UnitOfMeasurement("lumen/centimeter²", 10000));
			uoms.Add(new UnitOfMeasurement("lumen/foot²", 10.76391042));
			uoms.Add(new UnitOfMeasurement("nox", 0.001));
			uoms.Add(new UnitOfMeasurement("phot", 10000));
			uoms.Add(new UnitOfMeasurement("watt/centimeter² (at 555nm)", 6830000));
			UnitCategory ucIllumination = new UnitCategory("Illumination(Light)", uoms);
			UnitCategories.Add(ucIllumination);

			uoms = new List<UnitOfMeasurement>();
			uoms.Add(new UnitOfMeasurement("candle (International)", 1));
			uoms.Add(new UnitOfMeasurement("→candle (pentane)", 1));
			uoms.Add(new UnitOfMeasurement("→decimal candle", 1));
			uoms.Add(new UnitOfMeasurement("→lumen (International)/steradian", 1));
			uoms.Add(new UnitOfMeasurement("→bougie decimal", 1));
			uoms.Add(new UnitOfMeasurement("candle (German)", 1.052631579));
			uoms.Add(new UnitOfMeasurement("candle (UK)", 1.041666667));
			uoms.Add(new UnitOfMeasurement("carcel unit", 9.61));
			uoms.Add(new UnitOfMeasurement("hefner candle", 0.9));
			uoms.Add(new UnitOfMeasurement("pentane candle (10 candle power)", 10));
			UnitCategory ucIlluminousIntensity = new UnitCategory("Illuminous Intensity", uoms);
			UnitCategories.Add(ucIlluminousIntensity);

			uoms = new List<UnitOfMeasurement>();
			uoms.Add(new UnitOfMeasurement("nit", 1));
			uoms.Add(new UnitOfMeasurement("→candela/meter²", 1));
			uoms.Add(new UnitOfMeasurement("→lumen/meter²/steradian", 1));
			uoms.Add(new UnitOfMeasurement("apostilb", 0.3183098862));
			uoms.Add(new UnitOfMeasurement("→blondel", 0.3183098862));
			uoms.Add(new UnitOfMeasurement("bril", 3.183098862e-8));
			uoms.Add(new UnitOfMeasurement("candela/centimeter²", 10000));
			uoms.Add(new UnitOfMeasurement("→lumen/centimeter²/steradian", 10000));
			uoms.Add(new UnitOfMeasurement("candela/foot²", 10.76391042));
			uoms.Add(new UnitOfMeasurement("→lumen/foot²/steradian", 10.76391042));
			uoms.Add(new UnitOfMeasurement("foot-lambert", 3.4262591));
			uoms.Add(new UnitOfMeasurement("lambert", 3183.098862));
			uoms.Add(new UnitOfMeasurement("millilambert", 3.183098862));
			uoms.Add(new UnitOfMeasurement("skot", 0.0003183098862));
			uoms.Add(new UnitOfMeasurement("stilb", 10000));
			uoms.Add(new UnitOfMeasurement("watt/centimeter²/steradian (at 555nm)", 6830000));
			UnitCategory ucLuminance = new UnitCategory("Luminance(Light)", uoms);
			UnitCategories.Add(ucLuminance);

			uoms = new List<UnitOfMeasurement>();
			uoms.Add(new UnitOfMeasurement("gray/second", 1));
			uoms.Add(new UnitOfMeasurement("joule/kilogram/second", 1));
			uoms.Add(new UnitOfMeasurement("rad/second", 0.01));
			UnitCategory ucRadiation = new UnitCategory("Radiation", uoms);
			UnitCategories.Add(ucRadiation);

			uoms = new List<UnitOfMeasurement>();
			uoms.Add(new UnitOfMeasurement("gray", 1));
			uoms.Add(new UnitOfMeasurement("joule/kilogram", 1));
			uoms.Add(new UnitOfMeasurement("joule/centigram", 100000));
			uoms.Add(new UnitOfMeasurement("joule/gram", 1000));
			uoms.Add(new UnitOfMeasurement("joule/milligram", 1000000));
			uoms.Add(new UnitOfMeasurement("millirad", 0.00001));
			uoms.Add(new UnitOfMeasurement("rad", 0.01));
			UnitCategory ucRadiationAbsorbedDose = new UnitCategory("Radiation (absorbed dose)", uoms);
			UnitCategories.Add(ucRadiationAbsorbedDose);

			uoms = new List<UnitOfMeasurement>();
			uoms.Add(new UnitOfMeasurement("curie", 1));
			uoms.Add(new UnitOfMeasurement("becquerel", 2.702702703e-11));
			uoms.Add(new UnitOfMeasurement("disintegration/minute", 4.504504505e-13));
			uoms.Add(new UnitOfMeasurement("disintegration/second", 2.702702703e-11));
			uoms.Add(new UnitOfMeasurement("gigabecquerel", 0.02702702703));
			uoms.Add(new UnitOfMeasurement("kilobecquerel", 2.702702703e-8));
			uoms.Add(new UnitOfMeasurement("megabecquerel", 0.00002702702703));
			uoms.Add(new UnitOfMeasurement("→rutherford", 0.00002702702703));
			uoms.Add(new UnitOfMeasurement("millibecquerel", 2.702702703e-14));
			UnitCategory ucRadiationActivity = new UnitCategory("Radiation (activity)", uoms);
			UnitCategories.Add(ucRadiationActivity);

			uoms = new List<UnitOfMeasurement>();
			uoms.Add(new UnitOfMeasurement("coulomb/kilogram", 1));
			uoms.Add(new UnitOfMeasurement("millicurie of intensity hour", 0.00216204));
			uoms.Add(new UnitOfMeasurement("→sievert", 0.00216204));
			uoms.Add(new UnitOfMeasurement("millirem", 0.0000000216204));
			uoms.Add(new UnitOfMeasurement("roentgen", 0.000258));
			uoms.Add(new UnitOfMeasurement("→parker", 0.000258));
			uoms.Add(new UnitOfMeasurement("→rep", 0.000258));
			uoms.Add(new UnitOfMeasurement("→tissue roentgen", 0.000258));
			uoms.Add(new UnitOfMeasurement("rem", 0.0000216204));
			UnitCategory ucRadiationExposure = new UnitCategory("Radiation (exposure)", uoms);
			UnitCategories.Add(ucRadiationExposure);

			uoms = new List<UnitOfMeasurement>();
			uoms.Add(new UnitOfMeasurement("radian/second²", 1));
			uoms.Add(new UnitOfMeasurement("radian/minute²", 0.0002777777778));
			uoms.Add(new UnitOfMeasurement("radian/minute second", 0.1047197551));
			uoms.Add(new UnitOfMeasurement("revolution/minute²", 0.001745329252));
			uoms.Add(new UnitOfMeasurement("revolution/second²", 6.283185306));
			UnitCategory ucAccelerationAngular = new UnitCategory("Acceleration (angular)", uoms);
			UnitCategories.Add(ucAccelerationAngular);

			uoms = new List<UnitOfMeasurement>();
			uoms.Add(new UnitOfMeasurement("meter³/second", 1));
			uoms.Add(new UnitOfMeasurement("acre-foot/day", 0.01427646726));
			uoms.Add(new UnitOfMeasurement("acre-foot/hour", 0.3426352143));
			uoms.Add(new UnitOfMeasurement("acre-foot/year", 0.00003911360894));
			uoms.Add(new UnitOfMeasurement("barrel (oil)/day", 0.000001840130728));
			uoms.Add(new UnitOfMeasurement("barrel (oil)/hour", 0.00004416313748));
			uoms.Add(new UnitOfMeasurement("barrel (oil)/minute", 0.002649788249));
			uoms.Add(new UnitOfMeasurement("barrel (oil)/second", 0.1589872949));
			uoms.Add(new UnitOfMeasurement("centimeter³/day", 1.157407407e-11));
			uoms.Add(new UnitOfMeasurement("centimeter³/hour", 2.777777778e-10));
			uoms.Add(new UnitOfMeasurement("centimeter³/minute", 1.666666667e-8));
			uoms.Add(new UnitOfMeasurement("centimeter³/second", 0.000001));
			uoms.Add(new UnitOfMeasurement("foot³/hour", 0.00000786579072));
			uoms.Add(new UnitOfMeasurement("foot³/minute", 0.0004719474432));
			uoms.Add(new UnitOfMeasurement("foot³/second", 0.02831684659));
			uoms.Add(new UnitOfMeasurement("gallon (UK)/day", 5.261678567e-8));
			uoms.Add(new UnitOfMeasurement("gallon (UK)/hour", 1.262802856e-6));
			uoms.Add(new UnitOfMeasurement("gallon (UK)/minute", 0.00007576817136));
			uoms.Add(new UnitOfMeasurement("gallon (UK)/second", 0.004546090282));
			uoms.Add(new UnitOfMeasurement("gallon/day", 4.381263639e-8));
			uoms.Add(new UnitOfMeasurement("gallon/hour", 1.051503273e-6));
			uoms.Add(new UnitOfMeasurement("gallon/minute", 0.000630901964));
			uoms.Add(new UnitOfMeasurement("gallon/second", 0.003785411784));
			uoms.Add(new UnitOfMeasurement("hundred³-foot/day", 0.000032774128));
			uoms.Add(new UnitOfMeasurement("hundred³-foot/hour", 0.000786579072));
			uoms.Add(new UnitOfMeasurement("hundred³-foot/minute", 0.04719474432));
			uoms.Add(new UnitOfMeasurement("inch³/hour", 4.551962222e-8));
			uoms.Add(new UnitOfMeasurement("inch³/minute", 2.731177333e-7));
			uoms.Add(new UnitOfMeasurement("inch³/second", 0.0000163870640));
			uoms.Add(new UnitOfMeasurement("kilogram/day (Gasoline at 15.5 C)", 1.565483457e-8));
			uoms.Add(new UnitOfMeasurement("kilogram/hour (Gasoline at 15.5 C)", 3.757160297e-7));
			uoms.Add(new UnitOfMeasurement("kilogram/minute (Gasoline at 15.5 C)", 0.00002254296178));
			uoms.Add(new UnitOfMeasurement("kilogram/second (Gasoline at 15.5 C)", 0.001352577707));
			uoms.Add(new UnitOfMeasurement("liter/day", 1.157407407e-8));
			uoms.Add(new UnitOfMeasurement("liter/hour", 2.777777778e-7));
			uoms.Add(new UnitOfMeasurement("liter/minute", 1.666666667e-5));
			uoms.Add(new UnitOfMeasurement("liter/second", 0.001));
			uoms.Add(new UnitOfMeasurement("meter³/day", 1.157407407e-5));
			uoms.Add(new UnitOfMeasurement("meter³/hour", 0.0002777777778));
			uoms.Add(new UnitOfMeasurement("meter³/minute", 0.01666666667));
			uoms.Add(new UnitOfMeasurement("milliliter/day", 1.157407407e-11));
			uoms.Add(new UnitOfMeasurement("milliliter/hour", 2.777777778e-10));
			uoms.Add(new UnitOfMeasurement("milliliter/minute", 1.666666667e-8));
			uoms.Add(new UnitOfMeasurement("milliliter/second", 0.000001));
			uoms.Add(new UnitOfMeasurement("ounce(UK)/hour", 7.89251785e-9));
			uoms.Add(new UnitOfMeasurement("ounce(UK)/minute", 4.73551071e-7));
			uoms.Add(new UnitOfMeasurement("ounce(UK)/second", 0.00002841306426));
			uoms.Add(new UnitOfMeasurement("ounce/hour", 8.214869323e-9));
			uoms.Add(new UnitOfMeasurement("ounce/minute", 4.928921594e-7));
			uoms.Add(new UnitOfMeasurement("ounce/second", 0.00002957352956));
			uoms.Add(new UnitOfMeasurement("pound/day (Gasoline at 15.5 C)", 7.100913515e-9));
			uoms.Add(new UnitOfMeasurement("pound/hour (Gasoline at 15.5 C)", 1.704219244e-7));
			uoms.Add(new UnitOfMeasurement("pound/minute (Gasoline at 15.5 C)", 0.00001022531546));
			uoms.Add(new UnitOfMeasurement("pound/second (Gasoline at 15.5 C)", 0.0006135189277));
			uoms.Add(new UnitOfMeasurement("yard³/hour", 0.0002123763495));
			uoms.Add(new UnitOfMeasurement("yard³/minute", 0.01274258097));
			uoms.Add(new UnitOfMeasurement("yard³/second", 0.764554858));
			UnitCategory ucFlow = new UnitCategory("Flow", uoms);
			UnitCategories.Add(ucFlow);

			uoms = new List<UnitOfMeasurement>();
			uoms.Add(new UnitOfMeasurement("gram/second", 1));
			uoms.Add(new UnitOfMeasurement("gram/day", 1.157407407e-5));
			uoms.Add(new UnitOfMeasurement("gram/hour", 0.0002777777778));
			uoms.Add(new UnitOfMeasurement("gram/minute", 0.01666666667));
			uoms.Add(new UnitOfMeasurement("kilogram/day", 0.01157407407));
			uoms.Add(new UnitOfMeasurement("kilogram/hour", 0.2777777778));
			uoms.Add(new UnitOfMeasurement("kilogram/minute", 16.66666667));
			uoms.Add(new UnitOfMeasurement("milligram/day", 1.157407407e-8));
			uoms.Add(new UnitOfMeasurement("milligram/hour", 2.777777778e-7));
			uoms.Add(new UnitOfMeasurement("milligram/minute", 1.666666667e-5));
			uoms.Add(new UnitOfMeasurement("pound/day", 0.00524991169));
			uoms.Add(new UnitOfMeasurement("pound/hour", 0.1259978806));
			uoms.Add(new UnitOfMeasurement("pound/minute", 7.559872833));
			uoms.Add(new UnitOfMeasurement("pound/second", 453.59237));
			UnitCategory ucFlowMass = new UnitCategory("Flow (mass)", uoms);
			UnitCategories.Add(ucFlowMass);

			uoms = new List<UnitOfMeasurement>();
			uoms.Add(new UnitOfMeasurement("mol/second", 1));
			uoms.Add(new UnitOfMeasurement("kilomol/day", 0.01157407407));
			uoms.Add(new UnitOfMeasurement("kilomol/hour", 0.2777777778));
			uoms.Add(new UnitOfMeasurement("kilomol/minute", 16.66666667));
			uoms.Add(new UnitOfMeasurement("millimol/day", 1.157407407e-8));
			uoms.Add(new UnitOfMeasurement("millimol/hour", 2.777777778e-7));
			uoms.Add(new UnitOfMeasurement("millimol/minute", 1.666666667e-5));
			uoms.Add(new UnitOfMeasurement("mol/day", 0.00001157407407));
			uoms.Add(new UnitOfMeasurement("mol/hour", 0.0002777777778));
			uoms.Add(new UnitOfMeasurement("mol/minute", 0.01666666667));
			UnitCategory ucFlowMolar = new UnitCategory("Flow (molar)", uoms);
			UnitCategories.Add(ucFlowMolar);

			uoms = new List<UnitOfMeasurement>();
			uoms.Add(new UnitOfMeasurement("radian/second", 1));
			uoms.Add(new UnitOfMeasurement("degree/day", 2.020057005e-7));
			uoms.Add(new UnitOfMeasurement("degree/hour", 4.848136811e-6));
			uoms.Add(new UnitOfMeasurement("degree/minute", 0.0002908882087));
			uoms.Add(new UnitOfMeasurement("degree/second", 0.01745329252));
			uoms.Add(new UnitOfMeasurement("radian/day", 1.157407407e-5));
			uoms.Add(new UnitOfMeasurement("radian/hour", 0.0002777777778));
			uoms.Add(new UnitOfMeasurement("radian/minute", 0.01666666667));
			uoms.Add(new UnitOfMeasurement("revolution/day", 7.272205217e-5));
			uoms.Add(new UnitOfMeasurement("revolution/hour", 0.001745329252));
			uoms.Add(new UnitOfMeasurement("revolution/minute", 0.1047197551));
			uoms.Add(new UnitOfMeasurement("revolution/second", 6.283185307));
			UnitCategory ucVelocityAngular = new UnitCategory("Velocity (angular)", uoms);
			UnitCategories.Add(ucVelocityAngular);

			uoms = new List<UnitOfMeasurement>();
			uoms.Add(new UnitOfMeasurement("newton meter/kilogram", 1));
			uoms.Add(new UnitOfMeasurement("atmosphere/(gram/centimeter³)", 101.325));
			uoms.Add(new UnitOfMeasurement("atmosphere/(kilogram/foot³)", 2869.204481));
			uoms.Add(new UnitOfMeasurement("atmosphere/(kilogram/meter³)", 101325));
			uoms.Add(new UnitOfMeasurement("atmosphere/(pound/foot³)", 6325.513043));
			uoms.Add(new UnitOfMeasurement("bar/(kilogram/meter³)", 100000));
			UnitCategory ucChemicalHenryslaw = new UnitCategory("Chemical (Henry's law)", uoms);
			UnitCategories.Add(ucChemicalHenryslaw);

			uoms = new List<UnitOfMeasurement>();
			uoms.Add(new UnitOfMeasurement("gram/liter", 1));
			uoms.Add(new UnitOfMeasurement("grain/gallon (UK)", 0.01425376766));
			uoms.Add(new UnitOfMeasurement("grain/gallon (US)", 0.01711806121));
			uoms.Add(new UnitOfMeasurement("part/million (ppm)", 0.000998859));
			uoms.Add(new UnitOfMeasurement("pound/foot³", 16.01846352));
			uoms.Add(new UnitOfMeasurement("pound/gallon (UK)", 99.77637122));
			uoms.Add(new UnitOfMeasurement("pound/gallon (US)", 119.8264338));
			uoms.Add(new UnitOfMeasurement("pound/million UK gallon", 0.00009977637362));
			uoms.Add(new UnitOfMeasurement("pound/million US gallon", 0.0001198264284));
			UnitCategory ucConcentrationLiquidSolution = new UnitCategory("Concentration (liquid solution)", uoms);
			UnitCategories.Add(ucConcentrationLiquidSolution);

			uoms = new List<UnitOfMeasurement>();
			uoms.Add(new UnitOfMeasurement("mol/meter³", 1));
			uoms.Add(new UnitOfMeasurement("millimol/liter", 1));
			uoms.Add(new UnitOfMeasurement("kilomol/centimeter", 1000000000));
			uoms.Add(new UnitOfMeasurement("kilomol/liter", 1000000));
			uoms.Add(new UnitOfMeasurement("kilomol/millimeter³", 1000000000000));
			uoms.Add(new UnitOfMeasurement("millimol/centimeter³", 1000));
			uoms.Add(new UnitOfMeasurement("millimol/millimeter³", 1000000));
			uoms.Add(new UnitOfMeasurement("mol/centimeter³", 1000000));
			uoms.Add(new UnitOfMeasurement("mol/liter", 1000));
			uoms.Add(new UnitOfMeasurement("mol/millimeter³", 1000000000));
			UnitCategory ucConcentrationMolar = new UnitCategory("Concentration (molar)", uoms);
			UnitCategories.Add(ucConcentrationMolar);

			uoms = new List<UnitOfMeasurement>();
			uoms.Add(new UnitOfMeasurement("gram/second meter²", 1));
			uoms.Add(new UnitOfMeasurement("gram/second centimeter²", 10000));
			uoms.Add(new UnitOfMeasurement("kilogram/hour foot²", 2.98997511575270));
			uoms.Add(new UnitOfMeasurement("kilogram/hour meter²", 0.277777777777778));
			uoms.Add(new UnitOfMeasurement("kilogram/second meter²", 1000));
			uoms.Add(new UnitOfMeasurement("pound/hour foot²", 1.35622989899529));
			uoms.Add(new UnitOfMeasurement("pound/second foot²", 4882.42763638305));
			UnitCategory ucMassFluxDensity = new UnitCategory("Mass Flux Density", uoms);
			UnitCategories.Add(ucMassFluxDensity);
		}

		/// <summary>
		/// Converts by multiplying the input by the input unit's factor to reach the master unit,
		/// then by the output unit's reverse factor. For example, 2 foot gives 0.6096 in meters at
		/// the first step. Returns null if either unit name is not found in the category. The
		/// resulting value is formatted with double.ToString, which uses the current culture.
		/// </summary>
		public ConversionResult ConvertUnitToAnotherUnit(UnitCategory unitCategory, string inputUnitName, string outputUnitName, double input)
		{
			ConversionResult conversionResult = null;
			UnitOfMeasurement inputUnit = unitCategory.GetUnitByName(inputUnitName);
			UnitOfMeasurement outputUnit = unitCategory.GetUnitByName(outputUnitName);
			double unitInMasterUnits = 0;

			// Both lookups have already run before this test. It only decides whether a result is
			// built.
			if (inputUnit != null & outputUnit != null)
			{
				unitInMasterUnits = input * inputUnit.SIConversionFactor;
				double convertedUnit = unitInMasterUnits * outputUnit.ReverseSIConversionFactor();

				//The UnitName of the conversionResult is the output unit name because it is labeling
				//what you are converting TO
				conversionResult = new ConversionResult(outputUnitName, convertedUnit.ToString());
			}
			return conversionResult;
		}

		/// <summary>
		/// Returns null when the category name is unknown, or when either unit name is not in that
		/// category.
		/// </summary>
		public ConversionResult ConvertUnitToAnotherUnit(string categoryName, string inputUnitName, string outputUnitName, double input)
		{
			ConversionResult conversionResult = null;
			UnitCategory uc = GetUnitCategoryByName(categoryName);

			if (uc != null)
			{
				conversionResult = ConvertUnitToAnotherUnit(uc, inputUnitName, outputUnitName, input);
			}
			return conversionResult;
		}

		//This one will always convert to the master unit
		public ConversionResult ConvertUnitToMasterUnit(UnitCategory unitCategory, string inputUnitName, double input)
		{
			// Index 0 is taken as the master unit, so this relies on the category having at least
			// one unit and on that unit coming first.
			string outputUnitName = unitCategory.UnitsOfMeasurement[0].Name;
			return ConvertUnitToAnotherUnit(unitCategory, inputUnitName, outputUnitName, input);
		}

		/// <summary>
		/// Temperature scales have offsets, so they are converted by formula rather than by
		/// factors. Every input is first turned into Kelvin, and then Kelvin is turned into the
		/// output scale. Example: 100 celsius becomes 373.15 Kelvin, then 373.15 × 1.8 − 459.67 =
		/// 212 fahrenheit. Matching is exact and case-sensitive.
		/// </summary>
		public ConversionResult ConvertTemperatureUnitToAnotherUnit(string inputUnitName, string outputUnitName, double input)
		{
			switch (inputUnitName)
			{
				case "celsius":
					//convert to Kelvin
					input = input + 273.15;
					break;

				case "fahrenheit":
					//convert to Kelvin
					input = (input + 459.67) / 1.8;
					break;

				case "rankine":
					//convert to Kelvin
					input = input / 1.8;
					break;
				// "Kelvin", and any name not listed above, passes through unchanged and is treated
				// as already being in Kelvin.
				default:
					break;
			}

			string convertedValue = null;
			switch (outputUnitName)
			{
				case "Kelvin":
					convertedValue = input.ToString();
					break;

				case "celsius":
					convertedValue = (input - 273.15).ToString();
					break;

				case "fahrenheit":
					convertedValue = ((input * 1.8) - 459.67).ToString();
					break;

				case "rankine":
					convertedValue = (input * 1.8).ToString();
					break;
				// An output name not listed leaves the value null, while the result still carries
				// that name.
				default:
					break;
			}
			return new ConversionResult(outputUnitName, convertedValue);
		}
		/// <summary>
		/// Produces one result per unit in the category, in category order, including the input
		/// unit itself. If the input unit name is unknown, each entry is null. If the category is
		/// unknown, the whole result is null.
		/// </summary>
		public List<ConversionResult> ConvertUnitToAllOtherUnits(string categoryName, string inputUnitName, double input)
		{
			List<ConversionResult> conversionResults = null;
			UnitCategory uc = GetUnitCategoryByName(categoryName);

			if (uc != null)
			{
				conversionResults = new List<ConversionResult>();
				foreach (UnitOfMeasurement outputUnit in uc.UnitsOfMeasurement)
				{
					conversionResults.Add(ConvertUnitToAnotherUnit(uc, inputUnitName, outputUnit.Name, input));
				}
			}

			return conversionResults;
		}

		/// <summary>
		/// Depends on a category named exactly "Temperature" being registered. Its unit names must
		/// also match the output cases in ConvertTemperatureUnitToAnotherUnit.
		/// </summary>
		public List<ConversionResult> ConvertTemperatureUnitToAllOtherUnits(string inputUnitName, double input)
		{
			List<ConversionResult> conversionResults = null;
			UnitCategory uc = GetUnitCategoryByName("Temperature");
			conversionResults = new List<ConversionResult>();
			foreach (UnitOfMeasurement outputUnit in uc.UnitsOfMeasurement)
			{
				conversionResults.Add(ConvertTemperatureUnitToAnotherUnit(inputUnitName, outputUnit.Name, input));
			}
			return conversionResults;
		}

		/// <summary>
		/// Lists the input value under every metric prefix, from yotta down to yocto. Each value is
		/// the input expressed in the prefixed unit: divided by the prefix multiplier raised to the power
		/// of the unit's dimension. For input 3 on "meter²", kilo gives 3 / 1e3² = 3e-6. The conversion to the master unit runs
		/// first, and it throws if the category or unit is unknown because its result is
		/// dereferenced.
		/// </summary>
		public List<ConversionResult> AddMetricPrefixConversions(string categoryName, string inputUnitName, double input)
		{
			List<ConversionResult> conversionResults = new List<ConversionResult>();

			UnitCategory uc = GetUnitCategoryByName(categoryName);
			ConversionResult convRes0 = ConvertUnitToMasterUnit(uc, inputUnitName, input);
			string unitName = convRes0.UnitName;
			double convRes =  convRes0.GetResultingValueAsDouble();

			int power = 1;
			// A "²" in the unit name marks an area-type unit and gets power 2. It is checked
			// before "³", so a name containing both marks gets power 2.
			if (Regex.Match(inputUnitName, @"²").Success)
			{
				power = 2;
			}
			else if (Regex.Match(inputUnitName, @"³").Success)
			{
				power = 3;
			}

			conversionResults.Add(new ConversionResult("yotta-" + inputUnitName, input / Math.Pow(1e+24, power)));

			conversionResults.Add(new ConversionResult("zetta-" + inputUnitName, input / Math.Pow(1e+21, power)));

			conversionResults.Add(new ConversionResult("exa-" + inputUnitName, input / Math.Pow(1e+18, power)));

			conversionResults.Add(new ConversionResult("peta-" + inputUnitName, input / Math.Pow(1e+15, power)));

			conversionResults.Add(new ConversionResult("tera-" + inputUnitName, input / Math.Pow(1e+12, power)));

			string temp123 = "giga-" + inputUnitName;
			conversionResults.Add(new ConversionResult(temp123, input / Math.Pow(1e+9, power)));

			conversionResults.Add(new ConversionResult("mega-" + inputUnitName, input / Math.Pow(1e+6, power)));

			conversionResults.Add(new ConversionResult("kilo-" + inputUnitName, input / Math.Pow(1e+3, power)));

			conversionResults.Add(new ConversionResult("hecto-" + inputUnitName, input / Math.Pow(1e+2, power)));

			conversionResults.Add(new ConversionResult("deka-" + inputUnitName, input / Math.Pow(1e+1, power)));

			conversionResults.Add(new ConversionResult("deci-" + inputUnitName, input / Math.Pow(1e-1, power)));

			conversionResults.Add(new ConversionResult("centi-" + inputUnitName, input / Math.Pow(1e-2, power)));

			conversionResults.Add(new ConversionResult("milli-" + inputUnitName, input / Math.Pow(1e-3, power)));

			conversionResults.Add(new ConversionResult("micro-" + inputUnitName, input / Math.Pow(1e-6, power)));

			conversionResults.Add(new ConversionResult("nano-" + inputUnitName, input / Math.Pow(1e-9, power)));

			string temp = "pico-" + inputUnitName;
			conversionResults.Add(new ConversionResult(temp, input / Math.Pow(1e-12, power)));

			conversionResults.Add(new ConversionResult("femto-" + inputUnitName, input / Math.Pow(1e-15, power)));

			conversionResults.Add(new ConversionResult("atto-" + inputUnitName, input / Math.Pow(1e-18, power)));

			conversionResults.Add(new ConversionResult("zepto-" + inputUnitName, input / Math.Pow(1e-21, power)));

			conversionResults.Add(new ConversionResult("yocto-" + inputUnitName, input / Math.Pow(1e-24, power)));

			return conversionResults;
		}

		/// <summary>
		/// Names come back in registration order, which is the order the constructor added the
		/// categories.
		/// </summary>
		public List<string> GetUnitCategoryNames()
		{
			List<string> unitCategoryNames = new List<string>();
			foreach (UnitCategory category in UnitCategories)
			{
				unitCategoryNames.Add(category.Name);
			}
			return unitCategoryNames;
		}

		/// <summary>
		/// Returns the first category whose name matches exactly with ordinal, case-sensitive
		/// equality, or null if there is none.
		/// </summary>
		public UnitCategory GetUnitCategoryByName(string name)
		{
			UnitCategory resultingUnitCategory = null;
			foreach (UnitCategory category in UnitCategories)
			{
				if(category.Name == name)
				{
					resultingUnitCategory = category;
					break;
				}
			}
			return resultingUnitCategory;
		}

		/// <summary>
		/// Returns null, not an empty list, when the category name is unknown.
		/// </summary>
		public List<string> GetUnitNamesFromUnitCategory(string unitCategoryName)
		{
			List<string> resultingUnitNames = null;
			UnitCategory unitCategory = GetUnitCategoryByName(unitCategoryName);
			if (unitCategory != null)
			{
				resultingUnitNames = unitCategory.GetUnitNames();
			}
			return resultingUnitNames;
		}
	}
}
