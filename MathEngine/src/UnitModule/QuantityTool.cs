/*
 * Static helpers for physical quantities and units, built around a shared QuantityInfoList in
 * QList. Multiplying, dividing or raising units is resolved by combining UnitFingerprint values
 * and looking the result up in QList. When nothing matches, the helpers fall back to an unnamed
 * PhysicalQuantity. GenerateNewConversionFactor combines scale factors for the same operators.
 * Elsewhere quantities are compared by name string, with Mass and Energy treated as related for
 * conversion. The remaining helpers map angle-unit words, superscript exponents and metric
 * prefixes to values and back.
 */
using MathEngine.CustomExceptions;
using MathEngine.DataTypes;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Diagnostics;
using System.Text.RegularExpressions;

namespace MathEngine.UnitModule
{
	/// <summary>
	/// All state is static: QList and DoSimplifyOutputUnitName are shared by every caller in the
	/// process.
	/// </summary>
	public static class QuantityTool
	{
		/// <summary>
		/// Must be filled elsewhere before the name-based FingerprintAnalysis is used, since that
		/// overload throws when the list is empty. The fingerprint overloads and
		/// ConvertToDefaultUnit read it as it stands.
		/// </summary>
		public static QuantityInfoList QList = new QuantityInfoList();

		#region QuantityName

		/// <summary>
		/// The units of these physical quantities are "defined" as either 1, kg, meters, seconds, or amperes regardless of the unit that was used.
		/// <para> Notes: If you want a list of all physical quantities, call the method GetListOfQuantityTypes().</para>
		/// </summary>
		public static class QuantityName
		{
			/// <summary>
			/// Comparisons elsewhere use these string values, not the constant names. Some values
			/// differ from their names: Catalytic_Activity holds "Catalytic Activity" with a space,
			/// and Electric_Resistance holds "Electrical_Resistance".
			/// </summary>
			public const string Absement = "Absement";
			public const string Acceleration = "Acceleration";
			public const string Acoustic_Impedance = "Acoustic_Impedance";
			public const string Amount_of_Substance = "Amount_of_Substance";
			public const string Angle = "Angle";
			public const string Angular_Acceleration = "Angular_Acceleration";
			public const string Angular_Displacement = "Angular_Displacement";
			public const string Angular_Momentum = "Angular_Momentum";
			public const string Angular_Velocity = "Angular_Velocity";
			public const string Area = "Area";
			public const string Area_Density = "Area_Density";
			public const string Capacitance = "Capacitance";
			public const string Catalytic_Activity = "Catalytic Activity";
			public const string Catalytic_Activity_Concentration = "Catalytic_Activity_Concentration";
			public const string Crackle = "Crackle";
			public const string Current_Density = "Current_Density";
			public const string Density = "Density";
			public const string Diffusion = "Diffusion";
			public const string Dynamic_Viscosity = "Dynamic_Viscosity";
			public const string Electric_Charge = "Electric_Charge";
			public const string Electric_Charge_Density = "Electric_Charge_Density";
			public const string Electric_Conductance = "Electric_Conductance";
			public const string Electric_Conductivity = "Electric Conductivity";
			public const string Electric_Current = "Electric_Current";
			public const string Electric_Dipole_Moment = "Electric_Dipole_Moment";
			public const string Electric_Displacement_Field = "Electric_Displacement_Field";
			public const string Electric_Field_Strength = "Electric_Field_Strength";
			public const string Electric_Potential = "Electric_Potential";
			public const string Electric_Resistance = "Electrical_Resistance";
			public const string Electric_Resistivity = "Electrical_Resistivity";
			public const string Electron_Mobility = "Electron_Mobility";
			public const string Energy = "Energy";
			public const string Energy_Density = "Energy_Density";
			public const string Energy_Flux = "Energy_Flux";
			public const string Entropy = "Entropy";
			public const string Flexibility = "Flexibility";
			public const string Force = "Force";
			public const string Frequency = "Frequency";
			public const string Frequency_Drift = "Frequency_Drift";
			public const string Fuel_Efficiency = "Fuel_Efficiency";
			public const string Heat_Transfer_Coefficient = "Heat Transfer Coefficient";
			public const string Illuminance = "Illuminance";
			public const string Inductance = "Inductance";
			public const string Information = "Information";
			public const string Information_Flow = "Information_Flow";
			public const string Intensity = "Intensity";
			public const string Jerk = "Jerk";
			public const string Jounce = "Jounce";
			public const string Kinematic_Viscosity = "Kinematic Viscosity";
			public const string Length = "Length";
			public const string Linear_Density = "Linear_Density";
			public const string Luminance = "Luminance";
			public const string Luminous_Efficacy = "Luminous_Efficacy";
			public const string Luminous_Energy_Density = "Luminous_Energy_Density";
			public const string Luminous_Exposure = "Luminous_Exposure";
			public const string Luminous_Flux = "Luminous_Flux";
			public const string Luminous_Intensity = "Luminous_Intensity";
			public const string Magnetic_Field_Strength = "Magnetic_Field_Strength";
			public const string Magnetic_Flux = "Magnetic_Flux";
			public const string Magnetic_Flux_Density = "Magnetic_Flux_Density";
			public const string Magnetic_Helicity = "Magnetic_Helicity";
			public const string Magnetic_Moment = "Magnetic_Moment";
			public const string Magnetic_Rigidity = "Magnetic Rigidity";
			public const string Magnetic_Vector_Potential = "Magnetic Vector Potential";
			public const string Mass = "Mass";
			public const string Mass_Attenuation = "Mass_Attenuation";
			public const string Molar_Concentration = "Molar_Concentration";
			public const string Molar_Energy = "Molar_Energy";
			public const string Molar_Entropy = "Molar_Entropy";
			public const string Molar_Flow_Rate = "Molar_Flow_Rate";
			public const string Molar_Flux = "Molar_Flux";
			public const string Molar_Mass = "Molar Mass";
			public const string Molar_Volume = "Molar Volume";
			public const string Moment_of_Inertia = "Moment_of_Inertia";
			public const string Momentum = "Momentum";
			public const string Momentum_Flux = "Momentum_Flux";
			public const string Money = "Money";
			public const string Money_Flow = "Money_Flow";
			public const string Permeability = "Permeability";
			public const string Permittivity = "Permittivity";
			public const string Pop = "Pop";
			public const string Power = "Power";
			public const string Pressure = "Pressure";
			public const string Radiance = "Radiance";
			public const string Radiant_Exposure = "Radiant_Exposure";
			public const string Radiant_Intensity = "Radiant_Intensity";
			public const string Radiation_Exposure = "Radiation_Exposure";
			public const string Reaction_Rate = "Reaction_Rate";
			public const string Second_Moment_Of_Area = "Second_Moment_of_Area";
			public const string Sound_Exposure = "Sound_Exposure";
			public const string Specific_Acoustic_Impedance = "Specific_Acoustic_Impedance";
			public const string Specific_Energy = "Specific_Energy";
			public const string Specific_Heat_Capacity = "Specific_Heat_Capacity";
			public const string Specific_Power = "Specific_Power";
			public const string Specific_Volume = "Specific_Volume";
			public const string Spectral_Exposure = "Spectral_Exposure";
			public const string Spectral_Flux_In_Frequency = "Spectral_Flux_In_Frequency";
			public const string Spectral_Flux_In_Wavelength = "Spectral_Flux_In_Wavelength";
			public const string Spectral_Flux_Density = "Spectral_Flux_Density";
			public const string Spectral_Intensity_In_Frequency = "Spectral_Intensity_In_Frequency";
			public const string Spectral_Intensity_In_Wavelength = "Spectral_Intensity_In_Wavelength";
			public const string Spectral_Radiance_In_Frequency = "Spectral_Radiance_In_Frequency";
			public const string Spectral_Radiance_In_Wavelength = "Spectral_Radiance_In_Wavelength";
			public const string Temperature = "Temperature";
			public const string Thermal_Conductivity = "Thermal_Conductivity";
			public const string Thermal_Expansion_Coefficient = "Thermal Expansion Coefficient";
			public const string Thermal_Resistance = "Thermal_Resistance";
			public const string Time = "Time";
			public const string Torque = "Torque";
			public const string Velocity = "Velocity";
			public const string Volume = "Volume";
			public const string Volumetric_Flow_Rate = "Volumetric_Flow_Rate";
			public const string Wavenumber = "Wavenumber";
			public const string ForceAreaPerSquaredElectricCharge = "ForceAreaPerSquaredElectricCharge";
			public const string InverseSquaredEnergy = "InverseSquaredEnergy";
			public const string CubedLengthPerMassPerSquaredTime = "CubedLengthPerMassPerSquaredTime";
			public const string CyclesPerVoltage = "CyclesPerVoltage";
			public const string MassPerCubedTimePerQuarticTemperature = "MassPerCubedTimePerQuarticTemperature";
			public const string LengthTemperature = "LengthTemperature";
		}
		#endregion

		/// <summary>
		/// Built directly from fingerprints at type initialization rather than looked up, so they
		/// exist even while QList is still empty; the two differ only in which fingerprint slot is
		/// 1.
		/// </summary>
		public static readonly PhysicalQuantity MoneyQuantity = new PhysicalQuantity(QuantityName.Money, new UnitFingerprint(0, 0, 0, 0, 0, 0, 0, 1, 0, 0, 0));

		public static readonly PhysicalQuantity TemperatureQuantity = new PhysicalQuantity(QuantityName.Temperature, new UnitFingerprint(0, 0, 0, 0, 1, 0, 0, 0, 0, 0, 0));

		public static bool DoSimplifyOutputUnitName = true;

		public static string[] GetListOfQuantityTypes()
		{
			// Returns a new array on every call, so a caller can change it without affecting later
			// calls.
			return new string[]{ QuantityName.Absement, 
                QuantityName.Acceleration, QuantityName.Amount_of_Substance, 
                QuantityName.Angle, QuantityName.Angular_Acceleration, 
                QuantityName.Angular_Momentum,
                QuantityName.Angular_Velocity,
                QuantityName.Area, QuantityName.Area_Density,
                QuantityName.Capacitance, QuantityName.Catalytic_Activity, QuantityName.Catalytic_Activity_Concentration,
                QuantityName.Crackle, QuantityName.Current_Density,
                QuantityName.Density, QuantityName.Dynamic_Viscosity,
                QuantityName.Electric_Charge, QuantityName.Electric_Charge_Density, QuantityName.Electric_Current,
                QuantityName.Electric_Field_Strength, QuantityName.Electric_Conductance, QuantityName.Electric_Potential,
                QuantityName.Energy, QuantityName.Energy_Density, QuantityName.Entropy,
                QuantityName.Force, QuantityName.Frequency, QuantityName.Fuel_Efficiency,
                QuantityName.Heat_Transfer_Coefficient,
                QuantityName.Illuminance, QuantityName.Inductance, QuantityName.Information, QuantityName.Information_Flow, 
                QuantityName.Intensity, 
                QuantityName.Jerk, QuantityName.Jounce,
                QuantityName.Kinematic_Viscosity,
                QuantityName.Length, QuantityName.Linear_Density,QuantityName.Luminance, QuantityName.Luminous_Energy_Density, QuantityName.Luminous_Exposure, QuantityName.Luminous_Flux, QuantityName.Luminous_Intensity,
                QuantityName.Magnetic_Field_Strength, QuantityName.Magnetic_Flux, QuantityName.Magnetic_Flux_Density, QuantityName.Magnetic_Moment,
                QuantityName.Magnetic_Rigidity,
                QuantityName.Magnetic_Vector_Potential,
                QuantityName.Mass, QuantityName.Molar_Concentration,
                QuantityName.Molar_Energy, QuantityName.Molar_Entropy, QuantityName.Molar_Flow_Rate, QuantityName.Molar_Flux, QuantityName.Moment_of_Inertia, QuantityName.Momentum,
                QuantityName.Money, 
                QuantityName.Permeability, QuantityName.Permittivity, QuantityName.Power, QuantityName.Pressure,
                QuantityName.Pop,
                QuantityName.Radiance, QuantityName.Radiant_Exposure, QuantityName.Radiant_Intensity,QuantityName.Reaction_Rate,
                QuantityName.Specific_Energy, QuantityName.Specific_Heat_Capacity, QuantityName.Specific_Volume, QuantityName.Spectral_Exposure, QuantityName.Spectral_Flux_Density,
                QuantityName.Thermal_Conductivity, 
                QuantityName.Thermal_Expansion_Coefficient,
                QuantityName.Thermal_Resistance, QuantityName.Temperature, QuantityName.Time, QuantityName.Torque,
                QuantityName.Velocity, QuantityName.Volume, QuantityName.Volumetric_Flow_Rate,
                QuantityName.Wavenumber,
                QuantityName.ForceAreaPerSquaredElectricCharge,
                QuantityName.InverseSquaredEnergy,
                QuantityName.CubedLengthPerMassPerSquaredTime,
                QuantityName.CyclesPerVoltage,
                QuantityName.MassPerCubedTimePerQuarticTemperature,
                QuantityName.LengthTemperature,
            };
		}
		/// <summary>
		/// Maps angle unit words and abbreviations to AngleUnit; "turn", "revolution" and
		/// "fullcircle" all give Revolution, and "pi" gives PiRadians.
		/// </summary>
		public static AngleUnit GetAngleUnitEnum(string angleUnit)
		{
			// ToLower makes the match case-insensitive, so "Deg" and "DEG" both give Degree. A
			// null argument throws NullReferenceException here, and any unlisted word falls
			// through to the UnitException below.
			switch (angleUnit.ToLower())
			{
				case "radian":
				case "rad":
					return AngleUnit.Radian;
				case "degree":
				case "deg":
					return AngleUnit.Degree;
				case "gradian":
				case "grad":
					return AngleUnit.Gradian;
				case "turn":
				case "revolution":
				case "fullcircle":
					return AngleUnit.Revolution;
				case "pi":
					return AngleUnit.PiRadians;
				default:
					break;
			}
			throw new UnitException("Angle unit not found.");
		}

		/// <summary>
		/// Compares names as exact, case-sensitive strings. Identical names give Same even if
		/// neither is in QList. Mass then Energy gives MassAndEnergy, Energy then Mass gives
		/// EnergyAndMass, and every other pair is Different.
		/// </summary>
		public static UnitRelationship CheckUnitRelationship(string physical_quantity_name1, string physical_quantity_name2)
		{
			if (physical_quantity_name1 == physical_quantity_name2)
			{
				return UnitRelationship.Same;
			}
			else if (physical_quantity_name1 == QuantityName.Mass && physical_quantity_name2 == QuantityName.Energy)
			{
				return UnitRelationship.MassAndEnergy;
			}
			else if (physical_quantity_name1 == QuantityName.Energy && physical_quantity_name2 == QuantityName.Mass)
			{
				return UnitRelationship.EnergyAndMass;
			}
			return UnitRelationship.Different;
		}

		// If two units are the same dimension, they can be added, subtracted, and converted between each other.
		// So e.g. foot, meter, and inch can all be added together; whereas a year, meter, and inch cannot. 
		public static bool CheckIfUnitsAreTheSameDimension(string physical_quantity_name1, string physical_quantity_name2)
		{
			return CheckUnitRelationship(physical_quantity_name1, physical_quantity_name2) == UnitRelationship.Same;
		}

		public static bool CheckIfUnitsCanBeAddedOrSubtractedOrConverted(string physical_quantity_name1, string physical_quantity_name2)
		{
			// Gives the same result as CheckIfUnitsAreTheSameDimension: true only for Same, so
			// Mass and Energy are not combinable through this check.
			return CheckUnitRelationship(physical_quantity_name1, physical_quantity_name2) == UnitRelationship.Same;
		}

		public static bool CheckIfUnitsCanBeAddedOrSubtractedOrConverted_SupportsMassAndEnergyEquivalence(string physical_quantity_name1, string physical_quantity_name2)
		{
			// Accepts Same plus either Mass/Energy ordering, that is, everything
			// CheckUnitRelationship does not call Different.
			return CheckUnitRelationship(physical_quantity_name1, physical_quantity_name2) != UnitRelationship.Different;
		}

		public static bool CheckIfUnitsAreTheExactSame(Unit a, Unit b)
		{
			// Reads each unit's fingerprint and scale and compares both pairs.
			return CheckIfUnitsAreTheExactSame(a.PhysicalQuantity.Fingerprint, a.Scale, b.PhysicalQuantity.Fingerprint, b.Scale);
		}

		/// <summary>
		/// Scales are compared with exact double equality and no tolerance, so two scales reached
		/// by different arithmetic can count as different.
		/// </summary>
		public static bool CheckIfUnitsAreTheExactSame(UnitFingerprint unit1_fingerprint, double unit1_scale, UnitFingerprint unit2_fingerprint, double unit2_scale)
		{
			// No need to check if units can be added or subtracted because
			// these are multiplication and division operations, which are legal for any unit. 

			return unit1_fingerprint == unit2_fingerprint && unit1_scale == unit2_scale;
		}
		private const double SpeedofLight = 299792458; // m/s	

		public static double ConvertKilogramsToJoules(double kilograms)
		{
			// Uses E = m·c², so 1 kg gives about 8.988e16 J.
			return kilograms * Math.Pow(SpeedofLight, 2);
		}

		public static double ConvertKilogramsToJoules(string kilograms)
		{
			// double.Parse uses the current culture and throws FormatException on non-numeric
			// text.
			return ConvertKilogramsToJoules(double.Parse(kilograms));
		}

		public static PhysicalQuantity FingerprintAnalysis(string physical_quantity_name1, string physical_quantity_name2, TheOP op)
		{
			// An empty list would make every lookup fail, so this case is reported separately from
			// an unknown name.
			if (QList.Count == 0)
			{
				throw new Exception("QuantityTool: The physical quantity list is empty.");
			}

			var a = QList.GetPhysicalQuantity(physical_quantity_name1);
			var b = QList.GetPhysicalQuantity(physical_quantity_name2);
			// Each name must resolve; the two fingerprints are then combined by the overload
			// below.
			if (a == null || b == null)
			{
				throw new Exception("Physical quantity not found!");
			}
			return FingerprintAnalysis(a.Fingerprint, b.Fingerprint, op);
		}

		public static PhysicalQuantity FingerprintAnalysis(UnitFingerprint f1, UnitFingerprint f2, TheOP op)
		{
			UnitFingerprint fn;
			// Handles only Multiplication and Division, through UnitFingerprint's * and /
			// operators; any other TheOP throws.
			if (op == TheOP.Multiplication)
			{
				fn = f1 * f2;
			}
			else if (op == TheOP.Division)
			{
				fn = f1 / f2;
			}
			else
			{
				throw new Exception("QuantityTool: Unit fingerprint analysis operator not found.");
			}

			PhysicalQuantity matching_quantity = QList.GetPhysicalQuantity(fn);
			// When no named quantity matches the combined fingerprint, a new unnamed
			// PhysicalQuantity is returned instead of null, so callers always get a result.
			if (matching_quantity == null)
			{
				matching_quantity = new PhysicalQuantity(fn);
			}

			return matching_quantity;
		}

		public static PhysicalQuantity FingerprintAnalysis(UnitFingerprint f, int exponent)
		{
			// The ^ here is UnitFingerprint's operator applied with the integer exponent. The
			// lookup and the unnamed fallback work as in the two-fingerprint overload.
			UnitFingerprint fn = f ^ exponent;

			PhysicalQuantity matching_quantity = QList.GetPhysicalQuantity(fn);
			if (matching_quantity == null)
			{
				matching_quantity = new PhysicalQuantity(fn);
			}

			return matching_quantity;
		}

		public static PhysicalQuantity FingerprintAnalysis(UnitFingerprint f)
		{
			// Resolves a fingerprint to its named quantity if QList has one.
			PhysicalQuantity matching_quantity = QList.GetPhysicalQuantity(f);
			if (matching_quantity == null)
			{
				matching_quantity = new PhysicalQuantity(f);
			}
			return matching_quantity;
		}

		/// <summary>
		/// Mirrors FingerprintAnalysis on the scale side: factors 1000 and 3600 give 3,600,000 for
		/// Multiplication and about 0.2778 for Division. A zero divisor yields Infinity or NaN
		/// rather than an exception, and any other operator throws.
		/// </summary>
		public static double GenerateNewConversionFactor(double unit1_CF, double unit2_CF, TheOP op)
		{
			if (op == TheOP.Multiplication)
			{
				return unit1_CF * unit2_CF;
			}
			else if (op == TheOP.Division)
			{
				return unit1_CF / unit2_CF;
			}
			else
			{
				throw new Exception("QuantityTool: Conversion factor generation error.");
			}
		}

		public static double GenerateNewConversionFactor(double scale, int exponent)
		{
			// Math.Pow follows the exponent's sign: scale 1000 with exponent 2 gives 1e6, and with
			// -1 gives 0.001.
			return Math.Pow(scale, exponent);
		}


		public static Unit ConvertToDefaultUnit(Unit u)
		{
			Unit sI_unit = null;
			// Only SI units are looked up, keyed by the fingerprint's string form. A non-SI unit,
			// or a key QList does not know, returns null, so callers must handle null.
			if (u.Is_SI_Unit())
			{
				sI_unit = QList.GetSIUnit(u.PhysicalQuantity.Fingerprint.ToString());
			}
			if (sI_unit != null)
			{
				return sI_unit;
			}
			return null;
		}

		public static string ConvertIntToSuperscript(int x, TheOP op)
		{
			// Multiplication uses the positive table and Division the negative one. The negative
			// table only has keys -1 to -9, so x must already be negative for Division. Any other
			// operator, or an x outside the tables, gives null.
			if (op == TheOP.Multiplication)
			{
				return ConvertIntToSuperscript_Positive(x);
			}
			else if (op == TheOP.Division)
			{
				return ConvertIntToSuperscript_Negative(x);
			}
			return null;
		}

		public static string ConvertIntToSuperscript(int x)
		{
			// The sign picks the table: 3 gives "³" and -2 gives "⁻²". Zero goes to the negative
			// table and returns null, as does any value beyond ±9.
			if (x >= 1)
			{
				return ConvertIntToSuperscript_Positive(x);
			}
			else if (x < 1)
			{
				return ConvertIntToSuperscript_Negative(x);
			}
			return null;
		}

		public static string ConvertIntToSuperscript_Positive(int x)
		{
			// Covers single-digit exponents only; 10 and above return null.
			switch (x)
			{
				case 1:
					return "¹";
				case 2:
					return "²";
				case 3:
					return "³";
				case 4:
					return "⁴";
				case 5:
					return "⁵";
				case 6:
					return "⁶";
				case 7:
					return "⁷";
				case 8:
					return "⁸";
				case 9:
					return "⁹";
				default:
					return null;
			}
		}

		public static string ConvertIntToSuperscript_Negative(int x)
		{
			// Covers -1 to -9 only; other values return null.
			switch (x)
			{
				case -1:
					return "⁻¹";
				case -2:
					return "⁻²";
				case -3:
					return "⁻³";
				case -4:
					return "⁻⁴";
				case -5:
					return "⁻⁵";
				case -6:
					return "⁻⁶";
				case -7:
					return "⁻⁷";
				case -8:
					return "⁻⁸";
				case -9:
					return "⁻⁹";
				default:
					return null;
			}
		}

		public static int ConvertSuperscripToInt(string x)
		{
			// Exact reverse of the two tables above. Anything else, including multi-digit
			// exponents or null, reaches the exception below.
			switch (x)
			{
				case ("¹"):
					return 1;
				case ("²"):
					return 2;
				case ("³"):
					return 3;
				case ("⁴"):
					return 4;
				case ("⁵"):
					return 5;
				case ("⁶"):
					return 6;
				case ("⁷"):
					return 7;
				case ("⁸"):
					return 8;
				case ("⁹"):
					return 9;
				case ("⁻¹"):
					return -1;
				case ("⁻²"):
					return -2;
				case ("⁻³"):
					return -3;
				case ("⁻⁴"):
					return -4;
				case ("⁻⁵"):
					return -5;
				case ("⁻⁶"):
					return -6;
				case ("⁻⁷"):
					return -7;
				case ("⁻⁸"):
					return -8;
				case ("⁻⁹"):
					return -9;
				default:
					break;
			}
			throw new Exception("Unit: Superscript not found.");
		}

		public static string InvertSuperscript(string x)
		{
			// Parses, negates and re-renders: "²" becomes "⁻²" and "⁻³" becomes "³". Input that is
			// not in the tables throws from ConvertSuperscripToInt.
			return ConvertIntToSuperscript(ConvertSuperscripToInt(x) * -1);
		}


		public static string GetMetrixPrefixByModifier(double modifier)
		{
			// Matches by exact double equality: 1000 gives "kilo" and 0.001 gives "milli". A
			// factor of 1, or a computed value that is off by rounding, falls through to the
			// exception. The zetta and yotta literals carry the d suffix because those integers
			// exceed the range of ulong.
			if (modifier == 10) { return "deca"; }
			else if (modifier == 100) { return "hecto"; }
			else if (modifier == 1_000) { return "kilo"; }
			else if (modifier == 1_000_000) { return "mega"; }
			else if (modifier == 1_000_000_000) { return "giga"; }
			else if (modifier == 1_000_000_000_000) { return "tera"; }
			else if (modifier == 1_000_000_000_000_000) { return "peta"; }
			else if (modifier == 1_000_000_000_000_000_000) { return "exa"; }
			else if (modifier == 1_000_000_000_000_000_000_000d) { return "zetta"; }
			else if (modifier == 1_000_000_000_000_000_000_000_000d) { return "yotta"; }
			else if (modifier == 0.1) { return "deci"; }
			else if (modifier == 0.01) { return "centi"; }
			else if (modifier == 0.001) { return "milli"; }
			else if (modifier == 0.000_001) { return "micro"; }
			else if (modifier == 0.000_000_001) { return "nano"; }
			else if (modifier == 0.000_000_000_001) { return "pico"; }
			else if (modifier == 0.000_000_000_000_001) { return "femto"; }
			else if (modifier == 0.000_000_000_000_000_001) { return "atto"; }
			else if (modifier == 0.000_000_000_000_000_000_001) { return "zepto"; }
			else if (modifier == 0.000_000_000_000_000_000_000_001) { return "yocto"; }
			throw new Exception("GetMetrixPrefixByModifier: Metric prefix not found!");
		}

		public static bool IsNamedUnit(string name)
		{
			// True when the name contains neither "*" nor "/": "meter" counts as named, while
			// "m/s" splits into two parts and does not.
			var splits = Regex.Split(name, SplitOnMultiplication);
			return splits.Length == 1;
		}


		/// <summary>
		/// Matches "*" or "/"; the asterisk is escaped because it is a regex quantifier.
		/// </summary>
		private const string SplitOnMultiplication = @"\*|/";
	}
}
