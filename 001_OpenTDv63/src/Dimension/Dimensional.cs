/*
 * Keeps physical quantities in SI and converts them to and from the program-wide working units
 * whenever plain doubles go in or out. Dimensional<T> and DimensionalIfPositive<T> each hold one
 * serialized SI double. On every conversion they create a fresh stateless IDimension class T and
 * convert through Units.WorkingUnits; the IfPositive form passes negative numbers through
 * unconverted. The list classes apply the same conversions element by element and also expose raw
 * SI lists through IGetSetSIList and IGetSetSIList2. The IDimension classes at the end tie each
 * quantity to a Units conversion routine and to a label built from UnitsData.Text. Because
 * conversion happens on each read, the double a caller sees depends on Units.WorkingUnits at the
 * moment of reading, not at the moment of storing.
 */
using System;
using System.Runtime.Serialization;

namespace OpenTDv63.Dimension
{	
	/// <summary>
	/// A quantity of dimension T held as one SI number; T needs a parameterless constructor because
	/// each conversion and ToString call creates a new T.
	/// </summary>
	[ DataContract ]
	public struct Dimensional< T > : IGetSetSI where T : IDimension, new()
	{
		/// <summary>
		/// Only this field is a data member, so the serialized form is the SI number and does not
		/// depend on the working units in force when it is written or read back.
		/// </summary>
		[ DataMember ] double value_SI;
	
		/// <summary>
		/// Reads x as a value in the current working units; the implicit conversion from double
		/// comes through here too.
		/// </summary>
		public Dimensional(double x) : this(x, Units.WorkingUnits) { }
		
		/// <summary>
		/// Converts x from inputUnits to SI once, at construction. The input units are not kept, so
		/// later reads use whatever Units.WorkingUnits holds at that time.
		/// </summary>
		public Dimensional(double x, UnitsData inputUnits)
		{
			T dimension = new T();
			this.value_SI = dimension.ConvertToSI(inputUnits, x);
		}
		
		/// <summary>
		/// Lets a plain double stand where a Dimensional&lt;T&gt; is expected, treating it as
		/// working units; the list conversions below rely on this for every element.
		/// </summary>
		public static implicit operator Dimensional< T >(double x)
		{
			return new Dimensional< T >(x);
		}
		
		/// <summary>
		/// Converts out of SI into the current working units on every read. A value built from 3
		/// reads back as 3 only while WorkingUnits still selects the same unit for T; after a
		/// change it comes back converted into the new unit.
		/// </summary>
		public static implicit operator double(Dimensional< T > x)
		{
			T dimension = new T();
			return dimension.ConvertFromSI(x.value_SI, Units.WorkingUnits);
		}
		
		/// <summary>
		/// Returns the stored SI number unconverted, so the result stays the same across changes to
		/// the working units.
		/// </summary>
		public double GetValueSI()
		{
			return value_SI;
		}
		
		/// <summary>
		/// Formats the working-units value, a space and the unit label; for Unknown and
		/// Dimensionless the label is empty, so the text ends in a space.
		/// </summary>
		public override string ToString()
		{
			T dimension = new T();
			return String.Format("{0} {1}", dimension.ConvertFromSI(value_SI, Units.WorkingUnits).ToString(), dimension.GetUnitsName(Units.WorkingUnits));
		}

		/// <summary>
		/// Explicit interface form of GetValueSI, returning the same raw SI number.
		/// </summary>
		double IGetSetSI.GetValueSI()
		{
			return GetValueSI();
		}

		/// <summary>
		/// Stores the SI number directly with no conversion. As an explicit member of a struct it
		/// is reached only through an IGetSetSI reference, which boxes the struct, so the change
		/// lands in the boxed copy and must be unboxed to keep it, as the list SetValuesSI methods
		/// do.
		/// </summary>
		void IGetSetSI.SetValueSI(double value)
		{
			value_SI = value;
		}
	}
	
	/// <summary>
	/// Like Dimensional&lt;T&gt;, except that a negative number is stored and returned unchanged as
	/// a unitless value; zero and positive numbers are converted.
	/// </summary>
	[ DataContract ]
	public struct DimensionalIfPositive< T > : IGetSetSI where T : IDimension, new()
	{
		[ DataMember ] double value_SI;
	
		/// <summary>
		/// The sign test here is on the input in working units: x = -1 stores -1 exactly, while x =
		/// 0 or above goes through ConvertToSI.
		/// </summary>
		public DimensionalIfPositive(double x)
		{
			T dimension = new T();
			if (x >= 0.0) value_SI = dimension.ConvertToSI(Units.WorkingUnits, x);
			else value_SI = x;
		}
		
		public static implicit operator DimensionalIfPositive< T >(double x)
		{
			return new DimensionalIfPositive< T >(x);
		}
		
		/// <summary>
		/// On the way out the sign test is on the stored SI value, so a negative number written
		/// through SetValueSI is also returned unchanged.
		/// </summary>
		public static implicit operator double(DimensionalIfPositive< T > x)
		{
			T dimension = new T();
			if (x.value_SI >= 0.0) return dimension.ConvertFromSI(x.value_SI, Units.WorkingUnits);
			else return x.value_SI;
		}
		
		public double GetValueSI()
		{
			return value_SI;
		}
		
		/// <summary>
		/// A negative stored value prints as the bare number with no unit label.
		/// </summary>
		public override string ToString()
		{
			if (value_SI >= 0.0)
			{
				T dimension = new T();
				return String.Format("{0} {1}", dimension.ConvertFromSI(value_SI, Units.WorkingUnits).ToString(), dimension.GetUnitsName(Units.WorkingUnits));
			}
			else return value_SI.ToString();
		}

		double IGetSetSI.GetValueSI()
		{
			return GetValueSI();
		}

		/// <summary>
		/// Stores the raw SI number; a negative value written here is passed through unchanged by
		/// the double conversion and by ToString.
		/// </summary>
		void IGetSetSI.SetValueSI(double value)
		{
			value_SI = value;
		}
	}
	
	/// <summary>
	/// A List of Dimensional&lt;T&gt; that can be filled from, and turned back into, plain doubles
	/// in working units, and read or replaced as a whole in SI through IGetSetSIList.
	/// </summary>
	public class DimensionalList< T > : System.Collections.Generic.List< Dimensional< T > >, IGetSetSIList where T : IDimension, new()
	{
		public DimensionalList() : base() { }
		/// <summary>
		/// Both non-empty constructors go through the AddRange overloads below, so their doubles
		/// are read as working units.
		/// </summary>
		public DimensionalList(System.Collections.Generic.IEnumerable< double > x) : base() { AddRange(x); }
		public DimensionalList(double[] x) : base() { AddRange(x); }
	
		/// <summary>
		/// Converts each double through the implicit double-to-Dimensional&lt;T&gt; operator, so a
		/// list [1.0, 2.0] becomes two elements, each converted from the current working units into
		/// SI. Enumerating a null list throws.
		/// </summary>
		public static implicit operator DimensionalList< T >(System.Collections.Generic.List< double > x)
		{
			DimensionalList< T > result = new DimensionalList< T >();
			foreach (double value in x)
				result.Add(value);
			return result;
		}
	
		/// <summary>
		/// Builds a new list of doubles in the current working units; later changes to either list
		/// do not reach the other.
		/// </summary>
		public static implicit operator System.Collections.Generic.List< double >(DimensionalList< T > x)
		{
			System.Collections.Generic.List< double > result = new System.Collections.Generic.List< double >();
			foreach (Dimensional<T> value in x)
				result.Add(value);
			return result;
		}

		/// <summary>
		/// An overload taking doubles, next to the base List.AddRange that takes
		/// Dimensional&lt;T&gt; elements; the input is copied, converted from working units, then
		/// appended.
		/// </summary>
		public void AddRange(System.Collections.Generic.IEnumerable<double> x)
		{
			// Assigning a List<double> to a DimensionalList<T> variable invokes the implicit
			// operator above; that conversion is what turns the doubles into elements that
			// base.AddRange accepts.
			DimensionalList<T> dim_x = new System.Collections.Generic.List<double>(x);
			base.AddRange(dim_x);
		}
		
		/// <summary>
		/// Same path as the IEnumerable overload; the double[] constructor binds to this overload
		/// because the array type matches it exactly.
		/// </summary>
		public void AddRange(double[] x)
		{
			DimensionalList<T> dim_x = new System.Collections.Generic.List<double>(x);
			base.AddRange(dim_x);
		}
		
		/// <summary>
		/// Reads each element's stored SI number, so the result does not depend on
		/// Units.WorkingUnits and is the form SetValuesSI takes back.
		/// </summary>
		public System.Collections.Generic.List<double> GetValuesSI()
		{
			System.Collections.Generic.List<double> result = new System.Collections.Generic.List<double>();
			foreach (Dimensional<T> value in this)
				result.Add(value.GetValueSI());
			return result;
		}
		
		System.Collections.Generic.List<double> IGetSetSIList.GetValuesSI()
		{
			return GetValuesSI();
		}
		
		/// <summary>
		/// Replaces the whole contents: the list is cleared first, then each value is taken as SI
		/// and stored with no unit conversion. An empty input leaves the list empty.
		/// </summary>
		void IGetSetSIList.SetValuesSI(System.Collections.Generic.List<double> values)
		{
			this.Clear();
			foreach (double value in values)
			{
				// The new struct is boxed into x; SetValueSI changes the boxed copy, and the cast
				// in Add unboxes the changed value.
				IGetSetSI x = new Dimensional<T>();
				x.SetValueSI(value);
				this.Add((Dimensional<T>)x);
			}
		}
	}	
    
	/// <summary>
	/// Same as DimensionalList&lt;T&gt; for DimensionalIfPositive&lt;T&gt; elements, so negative
	/// doubles pass through unconverted in both directions.
	/// </summary>
	public class DimensionalIfPositiveList< T > : System.Collections.Generic.List< DimensionalIfPositive< T > >, IGetSetSIList where T : IDimension, new()
	{
		public DimensionalIfPositiveList() : base() { }
		public DimensionalIfPositiveList(System.Collections.Generic.IEnumerable< double > x) : base() { AddRange(x); }
		/// <summary>
		/// This class has no double[] overload of AddRange, so the array binds to the
		/// IEnumerable&lt;double&gt; overload below, with the same result.
		/// </summary>
		public DimensionalIfPositiveList(double[] x) : base() { AddRange(x); }
	
		public static implicit operator DimensionalIfPositiveList< T >(System.Collections.Generic.List< double > x)
		{
			DimensionalIfPositiveList< T > result = new DimensionalIfPositiveList< T >();
			foreach (double value in x)
				result.Add(value);
			return result;
		}
	
		public static implicit operator System.Collections.Generic.List< double >(DimensionalIfPositiveList< T > x)
		{
			System.Collections.Generic.List< double > result = new System.Collections.Generic.List< double >();
			foreach (DimensionalIfPositive<T> value in x)
				result.Add(value);
			return result;
		}

		/// <summary>
		/// Copies x, converts each double through the implicit DimensionalIfPositive&lt;T&gt;
		/// operator, keeping negatives as they are, then appends with the base AddRange.
		/// </summary>
		public void AddRange(System.Collections.Generic.IEnumerable<double> x)
		{
			DimensionalIfPositiveList<T> dim_x = new System.Collections.Generic.List<double>(x);
			base.AddRange(dim_x);
		}
		
		/// <summary>
		/// Returns stored SI numbers, including any negative pass-through values as they are.
		/// </summary>
		public System.Collections.Generic.List<double> GetValuesSI()
		{
			System.Collections.Generic.List<double> result = new System.Collections.Generic.List<double>();
			foreach (DimensionalIfPositive<T> value in this)
				result.Add(value.GetValueSI());
			return result;
		}
		
		System.Collections.Generic.List<double> IGetSetSIList.GetValuesSI()
		{
			return GetValuesSI();
		}
		
		/// <summary>
		/// Clears, then refills with raw SI values through the boxed-interface path; negative
		/// values become pass-through values.
		/// </summary>
		void IGetSetSIList.SetValuesSI(System.Collections.Generic.List<double> values)
		{
			this.Clear();
			foreach (double value in values)
			{
				IGetSetSI x = new DimensionalIfPositive<T>();
				x.SetValueSI(value);
				this.Add((DimensionalIfPositive<T>)x);
			}
		}
	}	
    
	/// <summary>
	/// A list of DimensionalList&lt;T&gt; rows that converts between nested double lists in working
	/// units and nested SI lists; it has only the default constructor.
	/// </summary>
	public class DimensionalList2< T > : System.Collections.Generic.List< DimensionalList< T > >, IGetSetSIList2 where T : IDimension, new()
	{
		/// <summary>
		/// Each inner List&lt;double&gt; is converted by DimensionalList&lt;T&gt;'s implicit
		/// operator, so every number is read as working units; rows keep their own lengths, which
		/// may differ.
		/// </summary>
		public static implicit operator DimensionalList2<T>(System.Collections.Generic.List<System.Collections.Generic.List<double>> x)
		{
			DimensionalList2<T> result = new DimensionalList2<T>();
			foreach (System.Collections.Generic.List<double> value in x)
				result.Add(value);
			return result;
		}
		
		/// <summary>
		/// Each row is turned back into a new List&lt;double&gt; in working units by
		/// DimensionalList&lt;T&gt;'s implicit operator.
		/// </summary>
		public static implicit operator System.Collections.Generic.List<System.Collections.Generic.List<double>>(DimensionalList2<T> x)
		{
			System.Collections.Generic.List<System.Collections.Generic.List<double>> result = new System.Collections.Generic.List<System.Collections.Generic.List<double>>();
			foreach (DimensionalList<T> value in x)
				result.Add(value);
			return result;
		}
		
		/// <summary>
		/// Collects each row's SI values, giving a nested list with the same row count and row
		/// lengths.
		/// </summary>
		public System.Collections.Generic.List<System.Collections.Generic.List<double>> GetValuesSI()
		{
			System.Collections.Generic.List<System.Collections.Generic.List<double>> result = new System.Collections.Generic.List<System.Collections.Generic.List<double>>();
			foreach (DimensionalList<T> value in this)
				result.Add(value.GetValuesSI());
			return result;
		}
		
		System.Collections.Generic.List<System.Collections.Generic.List<double>> IGetSetSIList2.GetValuesSI()
		{
			return GetValuesSI();
		}
		
		/// <summary>
		/// Clears, then builds a new DimensionalList&lt;T&gt; for each inner list and fills it with
		/// raw SI values through IGetSetSIList. DimensionalList&lt;T&gt; is a class, so no boxed
		/// copy is involved here.
		/// </summary>
		void IGetSetSIList2.SetValuesSI(System.Collections.Generic.List<System.Collections.Generic.List<double>> values)
		{
			this.Clear();
			foreach (System.Collections.Generic.List<double> value in values)
			{
				IGetSetSIList x = new DimensionalList<T>();
				x.SetValuesSI(value);
				this.Add((DimensionalList<T>)x);
			}
		}
	}	
	
	/// <summary>
	/// Identity dimension: both conversions return x unchanged and the unit label is empty, so
	/// GetTitle returns the bare name with no bracketed unit.
	/// </summary>
	public class Unknown : IDimension
	{
		public double ConvertFromSI(double x, UnitsData units) { return x; }
		public double ConvertToSI(UnitsData units, double x) { return x; }
		public string GetName() { return "Unknown"; }
		public string GetUnitsName(UnitsData units) { return String.Empty; }
		public string GetTitle(UnitsData units) { return GetName(); }
	}
	
	/// <summary>
	/// Behaves the same as Unknown apart from the name it returns.
	/// </summary>
	public class Dimensionless : IDimension
	{
		public double ConvertFromSI(double x, UnitsData units) { return x; }
		public double ConvertToSI(UnitsData units, double x) { return x; }
		public string GetName() { return "Dimensionless"; }
		public string GetUnitsName(UnitsData units) { return String.Empty; }
		public string GetTitle(UnitsData units) { return GetName(); }
	}
	
	/// <summary>
	/// Converts with the modelLength unit of the given UnitsData through the three-argument
	/// Units.Convert; the title is "Length (L)" for a length text L.
	/// </summary>
	public class ModelLength : IDimension
	{
		public double ConvertFromSI(double x, UnitsData units)
		{
			return Units.Convert(Units.SI.modelLength, x, units.modelLength);
		}
		
		public double ConvertToSI(UnitsData units, double x)
		{
			return Units.Convert(units.modelLength, x, Units.SI.modelLength);
		}
		
		public string GetName() { return "Length"; }
		
		public string GetUnitsName(UnitsData units)
		{
			return UnitsData.Text(units.modelLength);
		}
		
		public string GetTitle(UnitsData units)
		{
			return String.Format("{0} ({1})", GetName(), GetUnitsName(units));
		}
	}
	
	/// <summary>
	/// Shares the name Length with ModelLength but converts and labels with the separate
	/// orbitLength unit, so the title alone cannot tell the two apart.
	/// </summary>
	public class OrbitLength : IDimension
	{
		public double ConvertFromSI(double x, UnitsData units)
		{
			return Units.Convert(Units.SI.orbitLength, x, units.orbitLength);
		}
		
		public double ConvertToSI(UnitsData units, double x)
		{
			return Units.Convert(units.orbitLength, x, Units.SI.orbitLength);
		}
		
		public string GetName() { return "Length"; }
		
		public string GetUnitsName(UnitsData units)
		{
			return UnitsData.Text(units.orbitLength);
		}
		
		public string GetTitle(UnitsData units)
		{
			return String.Format("{0} ({1})", GetName(), GetUnitsName(units));
		}
	}
	
	/// <summary>
	/// Converts and labels with the time unit only.
	/// </summary>
	public class Time : IDimension
	{
		public double ConvertFromSI(double x, UnitsData units)
		{
			return Units.Convert(Units.SI.time, x, units.time);
		}
		
		public double ConvertToSI(UnitsData units, double x)
		{
			return Units.Convert(units.time, x, Units.SI.time);
		}
		
		public string GetName() { return "Time"; }
		
		public string GetUnitsName(UnitsData units)
		{
			return UnitsData.Text(units.time);
		}
		
		public string GetTitle(UnitsData units)
		{
			return String.Format("{0} ({1})", GetName(), GetUnitsName(units));
		}
	}
	
	/// <summary>
	/// Converts and labels with the energy unit only.
	/// </summary>
	public class Energy : IDimension
	{
		public double ConvertFromSI(double x, UnitsData units)
		{
			return Units.Convert(Units.SI.energy, x, units.energy);
		}
		
		public double ConvertToSI(UnitsData units, double x)
		{
			return Units.Convert(units.energy, x, Units.SI.energy);
		}
		
		public string GetName() { return "Energy"; }
		
		public string GetUnitsName(UnitsData units)
		{
			return UnitsData.Text(units.energy);
		}
		
		public string GetTitle(UnitsData units)
		{
			return String.Format("{0} ({1})", GetName(), GetUnitsName(units));
		}
	}
	
	/// <summary>
	/// Temp and TempAbs differ only in the last argument passed to Units.Convert, false here and
	/// true in TempAbs; both share the name and the label.
	/// </summary>
	public class Temp : IDimension
	{
		public double ConvertFromSI(double x, UnitsData units)
		{
			return Units.Convert(Units.SI.temp, x, units.temp, false);
		}
		
		public double ConvertToSI(UnitsData units, double x)
		{
			return Units.Convert(units.temp, x, Units.SI.temp, false);
		}

		public string GetName() { return "Temperature"; }
		
		public string GetUnitsName(UnitsData units)
		{
			return UnitsData.Text(units.temp);
		}
		
		public string GetTitle(UnitsData units)
		{
			return String.Format("{0} ({1})", GetName(), GetUnitsName(units));
		}
	}
	
	/// <summary>
	/// Passes true as the last Units.Convert argument, so choosing TempAbs over Temp can change the
	/// converted number while the displayed title stays the same.
	/// </summary>
	public class TempAbs : IDimension
	{
		public double ConvertFromSI(double x, UnitsData units)
		{
			return Units.Convert(Units.SI.temp, x, units.temp, true);
		}
		
		public double ConvertToSI(UnitsData units, double x)
		{
			return Units.Convert(units.temp, x, Units.SI.temp, true);
		}

		public string GetName() { return "Temperature"; }
		
		public string GetUnitsName(UnitsData units)
		{
			return UnitsData.Text(units.temp);
		}
		
		public string GetTitle(UnitsData units)
		{
			return String.Format("{0} ({1})", GetName(), GetUnitsName(units));
		}
	}
	
	/// <summary>
	/// Converts and labels with the mass unit only.
	/// </summary>
	public class Mass : IDimension
	{
		public double ConvertFromSI(double x, UnitsData units)
		{
			return Units.Convert(Units.SI.mass, x, units.mass);
		}
		
		public double ConvertToSI(UnitsData units, double x)
		{
			return Units.Convert(units.mass, x, Units.SI.mass);
		}
		
		public string GetName() { return "Mass"; }
		
		public string GetUnitsName(UnitsData units)
		{
			return UnitsData.Text(units.mass);
		}
		
		public string GetTitle(UnitsData units)
		{
			return String.Format("{0} ({1})", GetName(), GetUnitsName(units));
		}
	}
	
	/// <summary>
	/// Passes false as the last Units.Convert argument, the same as Temp.
	/// </summary>
	public class Pressure : IDimension
	{
		public double ConvertFromSI(double x, UnitsData units)
		{
			return Units.Convert(Units.SI.pressure, x, units.pressure, false);
		}
		
		public double ConvertToSI(UnitsData units, double x)
		{
			return Units.Convert(units.pressure, x, Units.SI.pressure, false);
		}
		
		public string GetName() { return "Pressure"; }
		
		public string GetUnitsName(UnitsData units)
		{
			return UnitsData.Text(units.pressure);
		}
		
		public string GetTitle(UnitsData units)
		{
			return String.Format("{0} ({1})", GetName(), GetUnitsName(units));
		}
	}
	
	/// <summary>
	/// Converts and labels with the angle unit only.
	/// </summary>
	public class Angle : IDimension
	{
		public double ConvertFromSI(double x, UnitsData units)
		{
			return Units.Convert(Units.SI.angle, x, units.angle);
		}
		
		public double ConvertToSI(UnitsData units, double x)
		{
			return Units.Convert(units.angle, x, Units.SI.angle);
		}
		
		public string GetName() { return "Angle"; }
		
		public string GetUnitsName(UnitsData units)
		{
			return UnitsData.Text(units.angle);
		}
		
		public string GetTitle(UnitsData units)
		{
			return String.Format("{0} ({1})", GetName(), GetUnitsName(units));
		}
	}
	
	/// <summary>
	/// Converts and labels with the current unit only.
	/// </summary>
	public class Current : IDimension
	{
		public double ConvertFromSI(double x, UnitsData units)
		{
			return Units.Convert(Units.SI.current, x, units.current);
		}
		
		public double ConvertToSI(UnitsData units, double x)
		{
			return Units.Convert(units.current, x, Units.SI.current);
		}
		
		public string GetName() { return "Current"; }
		
		public string GetUnitsName(UnitsData units)
		{
			return UnitsData.Text(units.current);
		}
		
		public string GetTitle(UnitsData units)
		{
			return String.Format("{0} ({1})", GetName(), GetUnitsName(units));
		}
	}
	
	/// <summary>
	/// Converts and labels with the voltage unit only.
	/// </summary>
	public class Voltage : IDimension
	{
		public double ConvertFromSI(double x, UnitsData units)
		{
			return Units.Convert(Units.SI.voltage, x, units.voltage);
		}
		
		public double ConvertToSI(UnitsData units, double x)
		{
			return Units.Convert(units.voltage, x, Units.SI.voltage);
		}
		
		public string GetName() { return "Voltage"; }
		
		public string GetUnitsName(UnitsData units)
		{
			return UnitsData.Text(units.voltage);
		}
		
		public string GetTitle(UnitsData units)
		{
			return String.Format("{0} ({1})", GetName(), GetUnitsName(units));
		}
	}
	
	/// <summary>
	/// Like the compound dimensions below, passes the whole UnitsData to a dedicated Units routine
	/// because the result depends on more than one base unit. The label is built from modelLength,
	/// so for a length text L it reads L^2.
	/// </summary>
	public class Area : IDimension
	{
		public double ConvertFromSI(double x, UnitsData units)
		{
			return Units.ConvertArea(Units.SI, x, units);
		}
		
		public double ConvertToSI(UnitsData units, double x)
		{
			return Units.ConvertArea(units, x, Units.SI);
		}
		
		public string GetName() { return "Area"; }
		
		public string GetUnitsName(UnitsData units)
		{
			return String.Format("{0}^2", UnitsData.Text(units.modelLength));
		}
		
		public string GetTitle(UnitsData units)
		{
			return String.Format("{0} ({1})", GetName(), GetUnitsName(units));
		}
	}
	
	/// <summary>
	/// The label joins the mass and modelLength texts: for M and L it reads M/L^3.
	/// </summary>
	public class Density : IDimension
	{
		public double ConvertFromSI(double x, UnitsData units)
		{
			return Units.ConvertDensity(Units.SI, x, units);
		}
		
		public double ConvertToSI(UnitsData units, double x)
		{
			return Units.ConvertDensity(units, x, Units.SI);
		}
		
		public string GetName() { return "Density"; }
		
		public string GetUnitsName(UnitsData units)
		{
			return String.Format("{0}/{1}^3", UnitsData.Text(units.mass), UnitsData.Text(units.modelLength));
		}
		
		public string GetTitle(UnitsData units)
		{
			return String.Format("{0} ({1})", GetName(), GetUnitsName(units));
		}
	}
	
	/// <summary>
	/// Named Acceleration; the label is length over time squared, L/t^2 for texts L and t.
	/// </summary>
	public class Gravity : IDimension
	{
		public double ConvertFromSI(double x, UnitsData units)
		{
			return Units.ConvertGravity(Units.SI, x, units);
		}
		
		public double ConvertToSI(UnitsData units, double x)
		{
			return Units.ConvertGravity(units, x, Units.SI);
		}
		
		public string GetName() { return "Acceleration"; }
		
		public string GetUnitsName(UnitsData units)
		{
			return String.Format("{0}/{1}^2", UnitsData.Text(units.modelLength), UnitsData.Text(units.time));
		}
		
		public string GetTitle(UnitsData units)
		{
			return String.Format("{0} ({1})", GetName(), GetUnitsName(units));
		}
	}
	
	/// <summary>
	/// The label order is energy, temperature, mass: E/K/M for texts E, K and M.
	/// </summary>
	public class SpecificHeat : IDimension
	{
		public double ConvertFromSI(double x, UnitsData units)
		{
			return Units.ConvertSpecificHeat(Units.SI, x, units);
		}
		
		public double ConvertToSI(UnitsData units, double x)
		{
			return Units.ConvertSpecificHeat(units, x, Units.SI);
		}
		
		public string GetName() { return "Specific Heat"; }
		
		public string GetUnitsName(UnitsData units)
		{
			return String.Format("{0}/{1}/{2}", UnitsData.Text(units.energy), UnitsData.Text(units.temp), UnitsData.Text(units.mass));
		}
		
		public string GetTitle(UnitsData units)
		{
			return String.Format("{0} ({1})", GetName(), GetUnitsName(units));
		}
	}
	
	/// <summary>
	/// The label reads E/t/L^2/K^4 from the energy, time, modelLength and temp texts.
	/// </summary>
	public class StefanBoltzmann : IDimension
	{
		public double ConvertFromSI(double x, UnitsData units)
		{
			return Units.ConvertStefanBoltzmann(Units.SI, x, units);
		}
		
		public double ConvertToSI(UnitsData units, double x)
		{
			return Units.ConvertStefanBoltzmann(units, x, Units.SI);
		}
		
		public string GetName() { return "Stefan-Boltzmann"; }
		
		public string GetUnitsName(UnitsData units)
		{
			return String.Format("{0}/{1}/{2}^2/{3}^4", UnitsData.Text(units.energy), UnitsData.Text(units.time), UnitsData.Text(units.modelLength), UnitsData.Text(units.temp));
		}
		
		public string GetTitle(UnitsData units)
		{
			return String.Format("{0} ({1})", GetName(), GetUnitsName(units));
		}
	}
	
	/// <summary>
	/// CondPerArea, CondPerLength and Conductance build energy/time/.../temp labels that differ
	/// only in the length term: L^2 here, L in CondPerLength and none in Conductance.
	/// </summary>
	public class CondPerArea : IDimension
	{
		public double ConvertFromSI(double x, UnitsData units)
		{
			return Units.ConvertCondPerArea(Units.SI, x, units);
		}
		
		public double ConvertToSI(UnitsData units, double x)
		{
			return Units.ConvertCondPerArea(units, x, Units.SI);
		}
		
		public string GetName() { return "Conductance/Area"; }
		
		public string GetUnitsName(UnitsData units)
		{
			return String.Format("{0}/{1}/{2}^2/{3}", UnitsData.Text(units.energy), UnitsData.Text(units.time), UnitsData.Text(units.modelLength), UnitsData.Text(units.temp));
		}
		
		public string GetTitle(UnitsData units)
		{
			return String.Format("{0} ({1})", GetName(), GetUnitsName(units));
		}
	}
	
	public class CondPerLength : IDimension
	{
		public double ConvertFromSI(double x, UnitsData units)
		{
			return Units.ConvertCondPerLength(Units.SI, x, units);
		}
		
		public double ConvertToSI(UnitsData units, double x)
		{
			return Units.ConvertCondPerLength(units, x, Units.SI);
		}
		
		public string GetName() { return "Conductance/Length"; }
		
		public string GetUnitsName(UnitsData units)
		{
			return String.Format("{0}/{1}/{2}/{3}", UnitsData.Text(units.energy), UnitsData.Text(units.time), UnitsData.Text(units.modelLength), UnitsData.Text(units.temp));
		}
		
		public string GetTitle(UnitsData units)
		{
			return String.Format("{0} ({1})", GetName(), GetUnitsName(units));
		}
	}
	
	public class Conductance : IDimension
	{
		public double ConvertFromSI(double x, UnitsData units)
		{
			return Units.ConvertConductance(Units.SI, x, units);
		}
		
		public double ConvertToSI(UnitsData units, double x)
		{
			return Units.ConvertConductance(units, x, Units.SI);
		}
		
		public string GetName() { return "Conductance"; }
		
		public string GetUnitsName(UnitsData units)
		{
			return String.Format("{0}/{1}/{2}", UnitsData.Text(units.energy), UnitsData.Text(units.time), UnitsData.Text(units.temp));
		}
		
		public string GetTitle(UnitsData units)
		{
			return String.Format("{0} ({1})", GetName(), GetUnitsName(units));
		}
	}
	
	/// <summary>
	/// The label is energy over time, E/t.
	/// </summary>
	public class HeatRate : IDimension
	{
		public double ConvertFromSI(double x, UnitsData units)
		{
			return Units.ConvertHeatRate(Units.SI, x, units);
		}
		
		public double ConvertToSI(UnitsData units, double x)
		{
			return Units.ConvertHeatRate(units, x, Units.SI);
		}

		public string GetName() { return "Heat Rate"; }
		
		public string GetUnitsName(UnitsData units)
		{
			return String.Format("{0}/{1}", UnitsData.Text(units.energy), UnitsData.Text(units.time));
		}
		
		public string GetTitle(UnitsData units)
		{
			return String.Format("{0} ({1})", GetName(), GetUnitsName(units));
		}
	}
	
	/// <summary>
	/// The label is length over time, L/t, using modelLength.
	/// </summary>
	public class Velocity : IDimension
	{
		public double ConvertFromSI(double x, UnitsData units)
		{
			return Units.ConvertVelocity(Units.SI, x, units);
		}
		
		public double ConvertToSI(UnitsData units, double x)
		{
			return Units.ConvertVelocity(units, x, Units.SI);
		}

		public string GetName() { return "Velocity"; }
		
		public string GetUnitsName(UnitsData units)
		{
			return String.Format("{0}/{1}", UnitsData.Text(units.modelLength), UnitsData.Text(units.time));
		}
		
		public string GetTitle(UnitsData units)
		{
			return String.Format("{0} ({1})", GetName(), GetUnitsName(units));
		}
	}
	
	/// <summary>
	/// The label is the modelLength text cubed, L^3.
	/// </summary>
	public class Volume : IDimension
	{
		public double ConvertFromSI(double x, UnitsData units)
		{
			return Units.ConvertVolume(Units.SI, x, units);
		}
		
		public double ConvertToSI(UnitsData units, double x)
		{
			return Units.ConvertVolume(units, x, Units.SI);
		}

		public string GetName() { return "Volume"; }
		
		public string GetUnitsName(UnitsData units)
		{
			return String.Format("{0}^3", UnitsData.Text(units.modelLength));
		}
		
		public string GetTitle(UnitsData units)
		{
			return String.Format("{0} ({1})", GetName(), GetUnitsName(units));
		}
	}
	
	/// <summary>
	/// The label is mass over time, M/t.
	/// </summary>
	public class MassFlowRate : IDimension
	{
		public double ConvertFromSI(double x, UnitsData units)
		{
			return Units.ConvertMassFlowRate(Units.SI, x, units);
		}
		
		public double ConvertToSI(UnitsData units, double x)
		{
			return Units.ConvertMassFlowRate(units, x, Units.SI);
		}

		public string GetName() { return "Mass Flow Rate"; }
		
		public string GetUnitsName(UnitsData units)
		{
			return String.Format("{0}/{1}", UnitsData.Text(units.mass), UnitsData.Text(units.time));
		}
		
		public string GetTitle(UnitsData units)
		{
			return String.Format("{0} ({1})", GetName(), GetUnitsName(units));
		}
	}
	
	/// <summary>
	/// Named Heat Flux; the label is energy over time over length squared, E/t/L^2.
	/// </summary>
	public class Flux : IDimension
	{
		public double ConvertFromSI(double x, UnitsData units)
		{
			return Units.ConvertFlux(Units.SI, x, units);
		}
		
		public double ConvertToSI(UnitsData units, double x)
		{
			return Units.ConvertFlux(units, x, Units.SI);
		}

		public string GetName() { return "Heat Flux"; }
		
		public string GetUnitsName(UnitsData units)
		{
			return String.Format("{0}/{1}/{2}^2", UnitsData.Text(units.energy), UnitsData.Text(units.time), UnitsData.Text(units.modelLength));
		}
		
		public string GetTitle(UnitsData units)
		{
			return String.Format("{0} ({1})", GetName(), GetUnitsName(units));
		}
	}
	
	/// <summary>
	/// Named Inertial; the label is mass over length to the fourth power, M/L^4.
	/// </summary>
	public class Inertial : IDimension
	{
		public double ConvertFromSI(double x, UnitsData units)
		{
			return Units.ConvertInertial(Units.SI, x, units);
		}
		
		public double ConvertToSI(UnitsData units, double x)
		{
			return Units.ConvertInertial(units, x, Units.SI);
		}

		public string GetName() { return "Inertial"; }
		
		public string GetUnitsName(UnitsData units)
		{
			return String.Format("{0}/{1}^4", UnitsData.Text(units.mass), UnitsData.Text(units.modelLength));
		}
		
		public string GetTitle(UnitsData units)
		{
			return String.Format("{0} ({1})", GetName(), GetUnitsName(units));
		}
	}
	
	/// <summary>
	/// Uses a dot for the product in its label: M.L^2.
	/// </summary>
	public class MomentOfInertia : IDimension
	{
		public double ConvertFromSI(double x, UnitsData units)
		{
			return Units.ConvertMomentOfInertia(Units.SI, x, units);
		}
		
		public double ConvertToSI(UnitsData units, double x)
		{
			return Units.ConvertMomentOfInertia(units, x, Units.SI);
		}

		public string GetName() { return "Moment of Inertia"; }
		
		public string GetUnitsName(UnitsData units)
		{
			return String.Format("{0}.{1}^2", UnitsData.Text(units.mass), UnitsData.Text(units.modelLength));
		}
		
		public string GetTitle(UnitsData units)
		{
			return String.Format("{0} ({1})", GetName(), GetUnitsName(units));
		}
	}
	
	/// <summary>
	/// The label is 1/t for a time text t.
	/// </summary>
	public class Rotation : IDimension
	{
		public double ConvertFromSI(double x, UnitsData units)
		{
			return Units.ConvertRotation(Units.SI, x, units);
		}
		
		public double ConvertToSI(UnitsData units, double x)
		{
			return Units.ConvertRotation(units, x, Units.SI);
		}

		public string GetName() { return "Rotation"; }
		
		public string GetUnitsName(UnitsData units)
		{
			return String.Format("1/{0}", UnitsData.Text(units.time));
		}
		
		public string GetTitle(UnitsData units)
		{
			return String.Format("{0} ({1})", GetName(), GetUnitsName(units));
		}
	}
	
	/// <summary>
	/// Converts with ConvertForcePerLength and labels with the force unit, so it draws on
	/// UnitsData.force as well as modelLength: F/L.
	/// </summary>
	public class SurfaceTension : IDimension
	{
		public double ConvertFromSI(double x, UnitsData units)
		{
			return Units.ConvertForcePerLength(Units.SI, x, units);
		}
		
		public double ConvertToSI(UnitsData units, double x)
		{
			return Units.ConvertForcePerLength(units, x, Units.SI);
		}

		public string GetName() { return "Surface Tension"; }
		
		public string GetUnitsName(UnitsData units)
		{
			return String.Format("{0}/{1}", UnitsData.Text(units.force), UnitsData.Text(units.modelLength));
		}
		
		public string GetTitle(UnitsData units)
		{
			return String.Format("{0} ({1})", GetName(), GetUnitsName(units));
		}
	}
	
	/// <summary>
	/// Converts with ConvertEnergyPerTemperature; the label is E/K.
	/// </summary>
	public class ThermalMass : IDimension
	{
		public double ConvertFromSI(double x, UnitsData units)
		{
			return Units.ConvertEnergyPerTemperature(Units.SI, x, units);
		}
		
		public double ConvertToSI(UnitsData units, double x)
		{
			return Units.ConvertEnergyPerTemperature(units, x, Units.SI);
		}

		public string GetName() { return "Thermal Mass"; }
		
		public string GetUnitsName(UnitsData units)
		{
			return String.Format("{0}/{1}", UnitsData.Text(units.energy), UnitsData.Text(units.temp));
		}
		
		public string GetTitle(UnitsData units)
		{
			return String.Format("{0} ({1})", GetName(), GetUnitsName(units));
		}
	}
	
	/// <summary>
	/// The label is force times length with a dot separator, F.L.
	/// </summary>
	public class Torque : IDimension
	{
		public double ConvertFromSI(double x, UnitsData units)
		{
			return Units.ConvertTorque(Units.SI, x, units);
		}
		
		public double ConvertToSI(UnitsData units, double x)
		{
			return Units.ConvertTorque(units, x, Units.SI);
		}

		public string GetName() { return "Torque"; }
		
		public string GetUnitsName(UnitsData units)
		{
			return String.Format("{0}.{1}", UnitsData.Text(units.force), UnitsData.Text(units.modelLength));
		}
		
		public string GetTitle(UnitsData units)
		{
			return String.Format("{0} ({1})", GetName(), GetUnitsName(units));
		}
	}
	
	/// <summary>
	/// Converts with ConvertViscosity; the label puts the denominator in brackets, M/(L.t).
	/// </summary>
	public class DynamicViscosity : IDimension
	{
		public double ConvertFromSI(double x, UnitsData units)
		{
			return Units.ConvertViscosity(Units.SI, x, units);
		}
		
		public double ConvertToSI(UnitsData units, double x)
		{
			return Units.ConvertViscosity(units, x, Units.SI);
		}

		public string GetName() { return "Dynamic Viscosity"; }
		
		public string GetUnitsName(UnitsData units)
		{
			return String.Format("{0}/({1}.{2})", UnitsData.Text(units.mass), UnitsData.Text(units.modelLength), UnitsData.Text(units.time));
		}
		
		public string GetTitle(UnitsData units)
		{
			return String.Format("{0} ({1})", GetName(), GetUnitsName(units));
		}
	}
}
