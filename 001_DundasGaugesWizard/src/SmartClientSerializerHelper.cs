/*
 * Maps short numeric property codes to the properties of the wizard's gauge object model, for
 * reading, writing and creating objects during serialization. The five-argument GetValue is the
 * single dispatcher. The two-argument GetValue and SetValue wrap it in read or write mode, and in
 * write mode each new value is pulled through SerializerBase.SetValue from a BinaryReader.
 * GetObjectValue answers a smaller set of codes whose values are collections or other model
 * objects, such as label styles, tick marks, locations and sizes. The index overload of GetValue
 * either finds a named element in a list and removes it, or builds a fresh element for a known
 * collection type. The only shared state is the static hash code provider used by that overload.
 */
using System;

namespace Dundas.Gauges.Wizard
{
  /// <summary>
  /// Provides set/gets/instances etc for hand compiled serialization code
  /// </summary>
  internal class SmartClientSerializerHelper
  {
#region "Hashcode provider for the case-insensitive hashcodes"

    /// <summary>
    /// Static hash provider created once, when the class is first initialized, and shared by every
    /// call. Only the index overload of GetValue reads it, to turn element type names into the
    /// short codes it compares against. The provider ignores letter case, so the mixed-case
    /// literals "HistoryEntry" and "NamedImage" used below hash the same as their all-lowercase
    /// forms. The casing of those strings therefore does not change which element is created. The
    /// provider holds no per-call data.
    /// </summary>
    private static System.Collections.CaseInsensitiveHashCodeProvider hcp = new System.Collections.CaseInsensitiveHashCodeProvider();

#endregion

    /// <summary>
    /// Read-only entry point. It delegates to the five-argument dispatcher in get mode and returns
    /// the boxed property value for code val. It returns null when no block of the dispatcher
    /// recognizes the pair of object type and code. A null result therefore means either an
    /// unrecognized code or a property that currently holds null; the two cannot be told apart from
    /// the result alone. The index overload calls this with code 21666 to read each list element's
    /// Name.
    /// </summary>
    internal static object GetValue(object objBase, short val)
    {
      // Get mode never reads the tag name or the reader, so an empty tag and a null reader are
      // enough on this path.
      return GetValue(objBase, val, false, string.Empty, null);
    }

    /// <summary>
    /// Write entry point. It runs the dispatcher in set mode, where the branch matching objBase's
    /// type and val asks SerializerBase.SetValue for the new value, using strTagName and sr, and
    /// assigns it to the property. If no block accepts the code for this object, the dispatcher
    /// throws InvalidOperationException. A caller must therefore pass only codes that have a
    /// writable branch for one of the types the object passes.
    /// </summary>
    internal static void SetValue(object objBase, short val, string strTagName, System.IO.BinaryReader sr)
    {
      // After a successful set the dispatcher returns null, and that result is dropped here.
      GetValue(objBase, val, true, strTagName, sr);
    }

    /// <summary>
    /// Central dispatcher shared by reads and writes. It walks a fixed sequence of type tests in
    /// source order, and inside each test that objBase passes it compares val with the codes listed
    /// for that type. In get mode a matching branch returns at once. In set mode a matching branch
    /// writes the property and marks the call processed, which makes every later type test fail, so
    /// the first writable match wins. A type test that passes without a matching code leaves
    /// processed false, so one object can be served by several blocks.
    /// </summary>
    internal static object GetValue(object objBase, short val, bool set, string strTagName, System.IO.BinaryReader sr)
    {
      // Only set mode ever flips this flag. In get mode it stays false for the whole call. That is
      // why get mode keeps checking later blocks until some branch returns, and why reaching the
      // end in get mode yields null rather than an exception.
      bool processed = false;

      // CalculatedValue codes: the refresh rate and its unit, the period and its unit, the base
      // value name, and the read-only history. This block comes first. If an object also passes
      // the later CalculatedValueIntegral, CalculatedValueLinear or CalculatedValueRateOfChange
      // tests, the codes -16838, -17694, -23456 and -20424 are handled here in both modes before
      // those blocks are reached.
      if(!processed && objBase is Dundas.Gauges.Wizard.CalculatedValue)
      {
        // Code -16838 means RefreshRate in four blocks, but the property type differs. It is a
        // double here and for CalculatedValueLinear and GaugeCore, and a float for
        // NumericIndicator. Each branch casts to its own class's type, so a copied branch must
        // keep the cast that matches the target property.
        if(val == -16838)
        {
          // Write pattern used by every settable branch. The current property value is read first
          // and passed, together with the tag name and reader, to SerializerBase.SetValue. The
          // object that call returns is cast to the property type and assigned, and then processed
          // is set. For value types the cast is an unboxing conversion, so a returned object of
          // another type throws InvalidCastException before the property changes.
          if(set) {((Dundas.Gauges.Wizard.CalculatedValue) objBase).RefreshRate = (double)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CalculatedValue) objBase).RefreshRate, strTagName, sr); processed=true;}
          // Read pattern used by every branch: the property is boxed and returned, which ends the
          // call. The explicit cast in front only restates the property type. The caller receives
          // an object and must cast it back itself.
          if(!set) return (double)((Dundas.Gauges.Wizard.CalculatedValue) objBase).RefreshRate;
        }
        else if(val == -17694)
        {
          // RefreshRateType is cast to the PeriodType enumeration. The same enumeration is used
          // for the integral interval, rate-of-change period, in-range timeout and trigger delay
          // units further down.
          if(set) {((Dundas.Gauges.Wizard.CalculatedValue) objBase).RefreshRateType = (Dundas.Gauges.Wizard.PeriodType)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CalculatedValue) objBase).RefreshRateType, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.PeriodType)((Dundas.Gauges.Wizard.CalculatedValue) objBase).RefreshRateType;
        }
        else if(val == -23456)
        {
          // Period is a long, so SerializerBase.SetValue must hand back a boxed long. A boxed int
          // fails the unboxing cast even when the number would fit.
          if(set) {((Dundas.Gauges.Wizard.CalculatedValue) objBase).Period = (long)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CalculatedValue) objBase).Period, strTagName, sr); processed=true;}
          if(!set) return (long)((Dundas.Gauges.Wizard.CalculatedValue) objBase).Period;
        }
        else if(val == -20424)
        {
          // PeriodType is cast to DurationType, while RefreshRateType at -17694 uses PeriodType.
          // The code therefore decides which enumeration the returned value must be.
          if(set) {((Dundas.Gauges.Wizard.CalculatedValue) objBase).PeriodType = (Dundas.Gauges.Wizard.DurationType)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CalculatedValue) objBase).PeriodType, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.DurationType)((Dundas.Gauges.Wizard.CalculatedValue) objBase).PeriodType;
        }
        else if(val == -29156)
        {
          // BaseValueName is a plain string. The read branch returns it without a cast, and a null
          // name comes back as null.
          if(set) {((Dundas.Gauges.Wizard.CalculatedValue) objBase).BaseValueName = (string)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CalculatedValue) objBase).BaseValueName, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.CalculatedValue) objBase).BaseValueName;
        }
        else if(val == 16391)
        {
          // History can only be read. In set mode this code leaves processed false, so the call
          // continues through the remaining blocks. Unless a later block accepts 16391 for this
          // object, the call ends in the InvalidOperationException at the bottom. History elements
          // are created instead through the index overload, whose HistoryCollection branch builds
          // HistoryEntry objects.
          if(!set) return ((Dundas.Gauges.Wizard.CalculatedValue) objBase).History;
        }
        
      }

      // HistoryEntry has two codes: a DateTime timestamp and a double value. Code -5458 also means
      // Value for InputValue, PointerBase, Knob, CustomLabel, NumericIndicator and StateIndicator,
      // in each case as a double.
      if(!processed && objBase is Dundas.Gauges.Wizard.HistoryEntry)
      {
        if(val == 23947)
        {
          // DateTime is a value type, so the returned object must be a boxed DateTime for the
          // unboxing cast to succeed.
          if(set) {((Dundas.Gauges.Wizard.HistoryEntry) objBase).TimeStamp = (System.DateTime)SerializerBase.SetValue(((Dundas.Gauges.Wizard.HistoryEntry) objBase).TimeStamp, strTagName, sr); processed=true;}
          if(!set) return (System.DateTime)((Dundas.Gauges.Wizard.HistoryEntry) objBase).TimeStamp;
        }
        else if(val == -5458)
        {
          // The value is stored as given; nothing here ties it to the timestamp or orders entries
          // by time.
          if(set) {((Dundas.Gauges.Wizard.HistoryEntry) objBase).Value = (double)SerializerBase.SetValue(((Dundas.Gauges.Wizard.HistoryEntry) objBase).Value, strTagName, sr); processed=true;}
          if(!set) return (double)((Dundas.Gauges.Wizard.HistoryEntry) objBase).Value;
        }
        
      }

      // ValueBase supplies Name and ValueLimit. Name uses 21666, the same code the index overload
      // passes when it searches a list by element name. Any object that name search should find
      // must therefore pass some block that answers 21666 in get mode.
      if(!processed && objBase is Dundas.Gauges.Wizard.ValueBase)
      {
        if(val == 21666)
        {
          if(set) {((Dundas.Gauges.Wizard.ValueBase) objBase).Name = (string)SerializerBase.SetValue(((Dundas.Gauges.Wizard.ValueBase) objBase).Name, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.ValueBase) objBase).Name;
        }
        else if(val == 23803)
        {
          // ValueLimit is a double, so a boxed float from the value source would not unbox here.
          if(set) {((Dundas.Gauges.Wizard.ValueBase) objBase).ValueLimit = (double)SerializerBase.SetValue(((Dundas.Gauges.Wizard.ValueBase) objBase).ValueLimit, strTagName, sr); processed=true;}
          if(!set) return (double)((Dundas.Gauges.Wizard.ValueBase) objBase).ValueLimit;
        }
        
      }

      // Repeats Period (-23456), PeriodType (-20424) and History (16391) from the CalculatedValue
      // block with identical casts. It adds the integral interval, its PeriodType unit and the
      // integral base. For an object that already passed the CalculatedValue test, Period and
      // PeriodType never reach this block in either mode. History reaches it only in set mode,
      // where it again finds no write branch.
      if(!processed && objBase is Dundas.Gauges.Wizard.CalculatedValueIntegral)
      {
        if(val == 15860)
        {
          // IntegralInterval (a double) is paired with IntegralIntervalType at -30548, which is
          // cast to PeriodType. IntegralBase at -32098 is a separate double.
          if(set) {((Dundas.Gauges.Wizard.CalculatedValueIntegral) objBase).IntegralInterval = (double)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CalculatedValueIntegral) objBase).IntegralInterval, strTagName, sr); processed=true;}
          if(!set) return (double)((Dundas.Gauges.Wizard.CalculatedValueIntegral) objBase).IntegralInterval;
        }
        else if(val == -30548)
        {
          if(set) {((Dundas.Gauges.Wizard.CalculatedValueIntegral) objBase).IntegralIntervalType = (Dundas.Gauges.Wizard.PeriodType)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CalculatedValueIntegral) objBase).IntegralIntervalType, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.PeriodType)((Dundas.Gauges.Wizard.CalculatedValueIntegral) objBase).IntegralIntervalType;
        }
        else if(val == -32098)
        {
          if(set) {((Dundas.Gauges.Wizard.CalculatedValueIntegral) objBase).IntegralBase = (double)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CalculatedValueIntegral) objBase).IntegralBase, strTagName, sr); processed=true;}
          if(!set) return (double)((Dundas.Gauges.Wizard.CalculatedValueIntegral) objBase).IntegralBase;
        }
        else if(val == -23456)
        {
          if(set) {((Dundas.Gauges.Wizard.CalculatedValueIntegral) objBase).Period = (long)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CalculatedValueIntegral) objBase).Period, strTagName, sr); processed=true;}
          if(!set) return (long)((Dundas.Gauges.Wizard.CalculatedValueIntegral) objBase).Period;
        }
        else if(val == -20424)
        {
          if(set) {((Dundas.Gauges.Wizard.CalculatedValueIntegral) objBase).PeriodType = (Dundas.Gauges.Wizard.DurationType)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CalculatedValueIntegral) objBase).PeriodType, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.DurationType)((Dundas.Gauges.Wizard.CalculatedValueIntegral) objBase).PeriodType;
        }
        else if(val == 16391)
        {
          if(!set) return ((Dundas.Gauges.Wizard.CalculatedValueIntegral) objBase).History;
        }
        
      }

      // CalculatedValueLinear adds Multiplier and Adder and repeats Period, PeriodType,
      // RefreshRate, RefreshRateType and History. As in the integral block, the repeated codes
      // reach this block only when the object did not already match them in the CalculatedValue
      // block.
      if(!processed && objBase is Dundas.Gauges.Wizard.CalculatedValueLinear)
      {
        if(val == 21166)
        {
          // Multiplier shares code 21166 with ScaleBase and NumericIndicator, and it is a double
          // in all three.
          if(set) {((Dundas.Gauges.Wizard.CalculatedValueLinear) objBase).Multiplier = (double)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CalculatedValueLinear) objBase).Multiplier, strTagName, sr); processed=true;}
          if(!set) return (double)((Dundas.Gauges.Wizard.CalculatedValueLinear) objBase).Multiplier;
        }
        else if(val == -10605)
        {
          // Adder is a double with its own code, -10605, which no other block in this method uses.
          if(set) {((Dundas.Gauges.Wizard.CalculatedValueLinear) objBase).Adder = (double)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CalculatedValueLinear) objBase).Adder, strTagName, sr); processed=true;}
          if(!set) return (double)((Dundas.Gauges.Wizard.CalculatedValueLinear) objBase).Adder;
        }
        else if(val == -23456)
        {
          if(set) {((Dundas.Gauges.Wizard.CalculatedValueLinear) objBase).Period = (long)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CalculatedValueLinear) objBase).Period, strTagName, sr); processed=true;}
          if(!set) return (long)((Dundas.Gauges.Wizard.CalculatedValueLinear) objBase).Period;
        }
        else if(val == -20424)
        {
          if(set) {((Dundas.Gauges.Wizard.CalculatedValueLinear) objBase).PeriodType = (Dundas.Gauges.Wizard.DurationType)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CalculatedValueLinear) objBase).PeriodType, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.DurationType)((Dundas.Gauges.Wizard.CalculatedValueLinear) objBase).PeriodType;
        }
        else if(val == -16838)
        {
          if(set) {((Dundas.Gauges.Wizard.CalculatedValueLinear) objBase).RefreshRate = (double)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CalculatedValueLinear) objBase).RefreshRate, strTagName, sr); processed=true;}
          if(!set) return (double)((Dundas.Gauges.Wizard.CalculatedValueLinear) objBase).RefreshRate;
        }
        else if(val == -17694)
        {
          if(set) {((Dundas.Gauges.Wizard.CalculatedValueLinear) objBase).RefreshRateType = (Dundas.Gauges.Wizard.PeriodType)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CalculatedValueLinear) objBase).RefreshRateType, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.PeriodType)((Dundas.Gauges.Wizard.CalculatedValueLinear) objBase).RefreshRateType;
        }
        else if(val == 16391)
        {
          if(!set) return ((Dundas.Gauges.Wizard.CalculatedValueLinear) objBase).History;
        }
        
      }

      // CalculatedValueRateOfChange adds the rate-of-change period as a double, with a PeriodType
      // unit (codes 8365 and -13451). It repeats Period, PeriodType and History with the same
      // casts as the CalculatedValue block.
      if(!processed && objBase is Dundas.Gauges.Wizard.CalculatedValueRateOfChange)
      {
        if(val == 8365)
        {
          // RateOfChangePeriod is a double even though Period is a long; the two codes carry
          // different numeric types.
          if(set) {((Dundas.Gauges.Wizard.CalculatedValueRateOfChange) objBase).RateOfChangePeriod = (double)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CalculatedValueRateOfChange) objBase).RateOfChangePeriod, strTagName, sr); processed=true;}
          if(!set) return (double)((Dundas.Gauges.Wizard.CalculatedValueRateOfChange) objBase).RateOfChangePeriod;
        }
        else if(val == -13451)
        {
          if(set) {((Dundas.Gauges.Wizard.CalculatedValueRateOfChange) objBase).RateOfChangePeriodType = (Dundas.Gauges.Wizard.PeriodType)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CalculatedValueRateOfChange) objBase).RateOfChangePeriodType, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.PeriodType)((Dundas.Gauges.Wizard.CalculatedValueRateOfChange) objBase).RateOfChangePeriodType;
        }
        else if(val == -23456)
        {
          if(set) {((Dundas.Gauges.Wizard.CalculatedValueRateOfChange) objBase).Period = (long)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CalculatedValueRateOfChange) objBase).Period, strTagName, sr); processed=true;}
          if(!set) return (long)((Dundas.Gauges.Wizard.CalculatedValueRateOfChange) objBase).Period;
        }
        else if(val == -20424)
        {
          if(set) {((Dundas.Gauges.Wizard.CalculatedValueRateOfChange) objBase).PeriodType = (Dundas.Gauges.Wizard.DurationType)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CalculatedValueRateOfChange) objBase).PeriodType, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.DurationType)((Dundas.Gauges.Wizard.CalculatedValueRateOfChange) objBase).PeriodType;
        }
        else if(val == 16391)
        {
          if(!set) return ((Dundas.Gauges.Wizard.CalculatedValueRateOfChange) objBase).History;
        }
        
      }

      // InputValue codes: the read-only collection of calculated values (12605), the current
      // value, the history depth and its DurationType unit, three data-binding member names, and
      // the read-only history. GetObjectValue returns the same two collections for 12605 and
      // 16391.
      if(!processed && objBase is Dundas.Gauges.Wizard.InputValue)
      {
        if(val == 12605)
        {
          // Read-only like History, so setting 12605 throws at the end unless a later block
          // accepts it. Its elements come from the index overload's CalculatedValueCollection
          // branch, which can build seven element types.
          if(!set) return ((Dundas.Gauges.Wizard.InputValue) objBase).CalculatedValues;
        }
        else if(val == -5458)
        {
          // Value is a double under -5458, the same code and type used for HistoryEntry.
          if(set) {((Dundas.Gauges.Wizard.InputValue) objBase).Value = (double)SerializerBase.SetValue(((Dundas.Gauges.Wizard.InputValue) objBase).Value, strTagName, sr); processed=true;}
          if(!set) return (double)((Dundas.Gauges.Wizard.InputValue) objBase).Value;
        }
        else if(val == -3638)
        {
          // HistoryDepth is a long, paired with HistoryDepthType (-28910, a DurationType). This
          // matches the long Period and DurationType PeriodType pair of the calculated values.
          if(set) {((Dundas.Gauges.Wizard.InputValue) objBase).HistoryDepth = (long)SerializerBase.SetValue(((Dundas.Gauges.Wizard.InputValue) objBase).HistoryDepth, strTagName, sr); processed=true;}
          if(!set) return (long)((Dundas.Gauges.Wizard.InputValue) objBase).HistoryDepth;
        }
        else if(val == -28910)
        {
          if(set) {((Dundas.Gauges.Wizard.InputValue) objBase).HistoryDepthType = (Dundas.Gauges.Wizard.DurationType)SerializerBase.SetValue(((Dundas.Gauges.Wizard.InputValue) objBase).HistoryDepthType, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.DurationType)((Dundas.Gauges.Wizard.InputValue) objBase).HistoryDepthType;
        }
        else if(val == 23717)
        {
          // DataMember, DateFieldMember and ValueFieldMember are plain strings with codes 23717,
          // 7395 and -13124. None of these codes appears in any other block.
          if(set) {((Dundas.Gauges.Wizard.InputValue) objBase).DataMember = (string)SerializerBase.SetValue(((Dundas.Gauges.Wizard.InputValue) objBase).DataMember, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.InputValue) objBase).DataMember;
        }
        else if(val == 7395)
        {
          if(set) {((Dundas.Gauges.Wizard.InputValue) objBase).DateFieldMember = (string)SerializerBase.SetValue(((Dundas.Gauges.Wizard.InputValue) objBase).DateFieldMember, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.InputValue) objBase).DateFieldMember;
        }
        else if(val == -13124)
        {
          if(set) {((Dundas.Gauges.Wizard.InputValue) objBase).ValueFieldMember = (string)SerializerBase.SetValue(((Dundas.Gauges.Wizard.InputValue) objBase).ValueFieldMember, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.InputValue) objBase).ValueFieldMember;
        }
        else if(val == 16391)
        {
          if(!set) return ((Dundas.Gauges.Wizard.InputValue) objBase).History;
        }
        
      }

      // NamedImage answers only -24478, and here that code is a System.Drawing.Image object. In
      // the CustomTickMark, PointerBase, Knob, BackFrame, State, StateIndicator and GaugeImage
      // blocks the same code is a string. A value that fits one of these blocks therefore fails
      // the cast in another.
      if(!processed && objBase is Dundas.Gauges.Wizard.NamedImage)
      {
        if(val == -24478)
        {
          // The Image reference returned by SerializerBase.SetValue is assigned as is; the
          // previous image is only read to pass it along.
          if(set) {((Dundas.Gauges.Wizard.NamedImage) objBase).Image = (System.Drawing.Image)SerializerBase.SetValue(((Dundas.Gauges.Wizard.NamedImage) objBase).Image, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.NamedImage) objBase).Image;
        }
        
      }

      // NamedElement answers only Name (21666). An object that also passes the NamedImage test
      // reaches this block when it asks for Name, because the NamedImage block has no Name branch
      // and leaves processed false.
      if(!processed && objBase is Dundas.Gauges.Wizard.NamedElement)
      {
        if(val == 21666)
        {
          if(set) {((Dundas.Gauges.Wizard.NamedElement) objBase).Name = (string)SerializerBase.SetValue(((Dundas.Gauges.Wizard.NamedElement) objBase).Name, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.NamedElement) objBase).Name;
        }
        
      }

      // CircularScale covers the circular geometry (radius, start angle and sweep angle) and its
      // nested parts: label style, major and minor tick marks, minimum and maximum pins, and
      // custom labels. It has no Name, Minimum or Maximum branch. For an object that also passes
      // the later ScaleBase test, those codes fall through to that block.
      if(!processed && objBase is Dundas.Gauges.Wizard.CircularScale)
      {
        if(val == -16620)
        {
          // LabelStyle is assigned as a whole CircularLabelStyle object, and GetObjectValue also
          // returns this property for -16620. The label style's own properties go through the
          // CircularLabelStyle block (9929, 22000, 11350). The same code means a different label
          // type on CircularSpecialPosition, LinearScale and LinearSpecialPosition.
          if(set) {((Dundas.Gauges.Wizard.CircularScale) objBase).LabelStyle = (Dundas.Gauges.Wizard.CircularLabelStyle)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CircularScale) objBase).LabelStyle, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.CircularScale) objBase).LabelStyle;
        }
        else if(val == -28227)
        {
          // Radius, StartAngle and SweepAngle are System.Single, so the value source must yield
          // boxed floats; a boxed double fails the unboxing cast.
          if(set) {((Dundas.Gauges.Wizard.CircularScale) objBase).Radius = (System.Single)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CircularScale) objBase).Radius, strTagName, sr); processed=true;}
          if(!set) return (System.Single)((Dundas.Gauges.Wizard.CircularScale) objBase).Radius;
        }
        else if(val == -7100)
        {
          // StartAngle and SweepAngle are stored independently. This method does not limit their
          // range or check their sum.
          if(set) {((Dundas.Gauges.Wizard.CircularScale) objBase).StartAngle = (System.Single)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CircularScale) objBase).StartAngle, strTagName, sr); processed=true;}
          if(!set) return (System.Single)((Dundas.Gauges.Wizard.CircularScale) objBase).StartAngle;
        }
        else if(val == -14384)
        {
          if(set) {((Dundas.Gauges.Wizard.CircularScale) objBase).SweepAngle = (System.Single)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CircularScale) objBase).SweepAngle, strTagName, sr); processed=true;}
          if(!set) return (System.Single)((Dundas.Gauges.Wizard.CircularScale) objBase).SweepAngle;
        }
        else if(val == 23934)
        {
          // MajorTickMark (23934) and MinorTickMark (20082) hold CircularMajorTickMark and
          // CircularMinorTickMark objects. Each of those types has its own block below for Shape,
          // Length and Width.
          if(set) {((Dundas.Gauges.Wizard.CircularScale) objBase).MajorTickMark = (Dundas.Gauges.Wizard.CircularMajorTickMark)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CircularScale) objBase).MajorTickMark, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.CircularScale) objBase).MajorTickMark;
        }
        else if(val == 20082)
        {
          if(set) {((Dundas.Gauges.Wizard.CircularScale) objBase).MinorTickMark = (Dundas.Gauges.Wizard.CircularMinorTickMark)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CircularScale) objBase).MinorTickMark, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.CircularScale) objBase).MinorTickMark;
        }
        else if(val == 1540)
        {
          // MinimumPin (1540) and MaximumPin (-3366) both take a CircularSpecialPosition. The
          // CircularSpecialPosition block handles the pin's label style. If the object also passes
          // the SpecialPosition test, that block handles Enable and Location.
          if(set) {((Dundas.Gauges.Wizard.CircularScale) objBase).MinimumPin = (Dundas.Gauges.Wizard.CircularSpecialPosition)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CircularScale) objBase).MinimumPin, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.CircularScale) objBase).MinimumPin;
        }
        else if(val == -3366)
        {
          if(set) {((Dundas.Gauges.Wizard.CircularScale) objBase).MaximumPin = (Dundas.Gauges.Wizard.CircularSpecialPosition)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CircularScale) objBase).MaximumPin, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.CircularScale) objBase).MaximumPin;
        }
        else if(val == -19421)
        {
          // CustomLabels can only be read. Its elements are created by the index overload's
          // CustomLabelCollection branch. Code -19421 is read-only on LinearScale too.
          if(!set) return ((Dundas.Gauges.Wizard.CircularScale) objBase).CustomLabels;
        }
        
      }

      // CircularLabelStyle holds the RotateLabels and AllowUpsideDown flags and the label font.
      // Code 22000 means AllowUpsideDown here and in the CircularPinLabel and CustomLabel blocks,
      // always as a bool.
      if(!processed && objBase is Dundas.Gauges.Wizard.CircularLabelStyle)
      {
        if(val == 9929)
        {
          // RotateLabels uses 9929, a different code from RotateLabel (-17574) used by
          // CircularPinLabel and CustomLabel. The plural and singular names are therefore not
          // interchangeable.
          if(set) {((Dundas.Gauges.Wizard.CircularLabelStyle) objBase).RotateLabels = (bool)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CircularLabelStyle) objBase).RotateLabels, strTagName, sr); processed=true;}
          if(!set) return (bool)((Dundas.Gauges.Wizard.CircularLabelStyle) objBase).RotateLabels;
        }
        else if(val == 22000)
        {
          if(set) {((Dundas.Gauges.Wizard.CircularLabelStyle) objBase).AllowUpsideDown = (bool)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CircularLabelStyle) objBase).AllowUpsideDown, strTagName, sr); processed=true;}
          if(!set) return (bool)((Dundas.Gauges.Wizard.CircularLabelStyle) objBase).AllowUpsideDown;
        }
        else if(val == 11350)
        {
          // Font (11350) is a System.Drawing.Font reference, returned and assigned without
          // conversion. The same code means Font in several other blocks, always with this type.
          if(set) {((Dundas.Gauges.Wizard.CircularLabelStyle) objBase).Font = (System.Drawing.Font)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CircularLabelStyle) objBase).Font, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.CircularLabelStyle) objBase).Font;
        }
        
      }

      // LinearLabelStyle carries visibility, placement, font unit and angle, text color, interval
      // and offset, an end-label flag, distance from the scale, a format string and the font. Its
      // Interval and IntervalOffset codes (-4518, -20905) are the same as those of TickMark and
      // ScaleBase, and all of them are doubles.
      if(!processed && objBase is Dundas.Gauges.Wizard.LinearLabelStyle)
      {
        if(val == 28075)
        {
          if(set) {((Dundas.Gauges.Wizard.LinearLabelStyle) objBase).Visible = (bool)SerializerBase.SetValue(((Dundas.Gauges.Wizard.LinearLabelStyle) objBase).Visible, strTagName, sr); processed=true;}
          if(!set) return (bool)((Dundas.Gauges.Wizard.LinearLabelStyle) objBase).Visible;
        }
        else if(val == -26260)
        {
          if(set) {((Dundas.Gauges.Wizard.LinearLabelStyle) objBase).Placement = (Dundas.Gauges.Wizard.Placement)SerializerBase.SetValue(((Dundas.Gauges.Wizard.LinearLabelStyle) objBase).Placement, strTagName, sr); processed=true;}
          // Placement (-26260) is cast to the Placement enumeration in every block that has it,
          // including CustomTickMark, CustomLabel, both range types and both pointer types.
          if(!set) return (Dundas.Gauges.Wizard.Placement)((Dundas.Gauges.Wizard.LinearLabelStyle) objBase).Placement;
        }
        else if(val == 22032)
        {
          // FontUnit (22032) casts to the FontUnit enumeration in each block that lists it.
          if(set) {((Dundas.Gauges.Wizard.LinearLabelStyle) objBase).FontUnit = (Dundas.Gauges.Wizard.FontUnit)SerializerBase.SetValue(((Dundas.Gauges.Wizard.LinearLabelStyle) objBase).FontUnit, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.FontUnit)((Dundas.Gauges.Wizard.LinearLabelStyle) objBase).FontUnit;
        }
        else if(val == -6057)
        {
          // FontAngle (-6057) is a float here and in LinearPinLabel and CustomLabel.
          if(set) {((Dundas.Gauges.Wizard.LinearLabelStyle) objBase).FontAngle = (System.Single)SerializerBase.SetValue(((Dundas.Gauges.Wizard.LinearLabelStyle) objBase).FontAngle, strTagName, sr); processed=true;}
          if(!set) return (System.Single)((Dundas.Gauges.Wizard.LinearLabelStyle) objBase).FontAngle;
        }
        else if(val == 6853)
        {
          // TextColor is a System.Drawing.Color struct, so the boxed value must be exactly a
          // Color. Assigning it copies the struct into the property.
          if(set) {((Dundas.Gauges.Wizard.LinearLabelStyle) objBase).TextColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.LinearLabelStyle) objBase).TextColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.LinearLabelStyle) objBase).TextColor;
        }
        else if(val == -4518)
        {
          if(set) {((Dundas.Gauges.Wizard.LinearLabelStyle) objBase).Interval = (double)SerializerBase.SetValue(((Dundas.Gauges.Wizard.LinearLabelStyle) objBase).Interval, strTagName, sr); processed=true;}
          if(!set) return (double)((Dundas.Gauges.Wizard.LinearLabelStyle) objBase).Interval;
        }
        else if(val == -20905)
        {
          if(set) {((Dundas.Gauges.Wizard.LinearLabelStyle) objBase).IntervalOffset = (double)SerializerBase.SetValue(((Dundas.Gauges.Wizard.LinearLabelStyle) objBase).IntervalOffset, strTagName, sr); processed=true;}
          if(!set) return (double)((Dundas.Gauges.Wizard.LinearLabelStyle) objBase).IntervalOffset;
        }
        else if(val == -20452)
        {
          // ShowEndLabels (-20452) is found only in this block.
          if(set) {((Dundas.Gauges.Wizard.LinearLabelStyle) objBase).ShowEndLabels = (bool)SerializerBase.SetValue(((Dundas.Gauges.Wizard.LinearLabelStyle) objBase).ShowEndLabels, strTagName, sr); processed=true;}
          if(!set) return (bool)((Dundas.Gauges.Wizard.LinearLabelStyle) objBase).ShowEndLabels;
        }
        else if(val == 28968)
        {
          // DistanceFromScale (28968) is System.Single here. The range and pointer blocks declare
          // the same property as float, which is the same type under another name.
          if(set) {((Dundas.Gauges.Wizard.LinearLabelStyle) objBase).DistanceFromScale = (System.Single)SerializerBase.SetValue(((Dundas.Gauges.Wizard.LinearLabelStyle) objBase).DistanceFromScale, strTagName, sr); processed=true;}
          if(!set) return (System.Single)((Dundas.Gauges.Wizard.LinearLabelStyle) objBase).DistanceFromScale;
        }
        else if(val == -14061)
        {
          // FormatString is a plain string under -14061; NumericIndicator uses the same code and
          // type. This method stores it without parsing it.
          if(set) {((Dundas.Gauges.Wizard.LinearLabelStyle) objBase).FormatString = (string)SerializerBase.SetValue(((Dundas.Gauges.Wizard.LinearLabelStyle) objBase).FormatString, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.LinearLabelStyle) objBase).FormatString;
        }
        else if(val == 11350)
        {
          if(set) {((Dundas.Gauges.Wizard.LinearLabelStyle) objBase).Font = (System.Drawing.Font)SerializerBase.SetValue(((Dundas.Gauges.Wizard.LinearLabelStyle) objBase).Font, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.LinearLabelStyle) objBase).Font;
        }
        
      }

      // CircularMajorTickMark holds Shape as a MarkerStyle plus Length and Width as floats. The
      // same three codes (17962, -21543, 23747) recur in the minor, pin and linear tick mark
      // blocks with the same types. If the object also passes the TickMark test below, the tick
      // mark's Interval and IntervalOffset are served by that block.
      if(!processed && objBase is Dundas.Gauges.Wizard.CircularMajorTickMark)
      {
        if(val == 17962)
        {
          if(set) {((Dundas.Gauges.Wizard.CircularMajorTickMark) objBase).Shape = (Dundas.Gauges.Wizard.MarkerStyle)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CircularMajorTickMark) objBase).Shape, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.MarkerStyle)((Dundas.Gauges.Wizard.CircularMajorTickMark) objBase).Shape;
        }
        else if(val == -21543)
        {
          if(set) {((Dundas.Gauges.Wizard.CircularMajorTickMark) objBase).Length = (System.Single)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CircularMajorTickMark) objBase).Length, strTagName, sr); processed=true;}
          if(!set) return (System.Single)((Dundas.Gauges.Wizard.CircularMajorTickMark) objBase).Length;
        }
        else if(val == 23747)
        {
          if(set) {((Dundas.Gauges.Wizard.CircularMajorTickMark) objBase).Width = (System.Single)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CircularMajorTickMark) objBase).Width, strTagName, sr); processed=true;}
          if(!set) return (System.Single)((Dundas.Gauges.Wizard.CircularMajorTickMark) objBase).Width;
        }
        
      }

      // TickMark supplies only Interval and IntervalOffset, both doubles. It sits after the
      // circular major tick mark block and before the custom and minor ones. An object passing
      // several of these tests gets its shape and size codes from whichever earlier block lists
      // them.
      if(!processed && objBase is Dundas.Gauges.Wizard.TickMark)
      {
        if(val == -4518)
        {
          if(set) {((Dundas.Gauges.Wizard.TickMark) objBase).Interval = (double)SerializerBase.SetValue(((Dundas.Gauges.Wizard.TickMark) objBase).Interval, strTagName, sr); processed=true;}
          if(!set) return (double)((Dundas.Gauges.Wizard.TickMark) objBase).Interval;
        }
        else if(val == -20905)
        {
          if(set) {((Dundas.Gauges.Wizard.TickMark) objBase).IntervalOffset = (double)SerializerBase.SetValue(((Dundas.Gauges.Wizard.TickMark) objBase).IntervalOffset, strTagName, sr); processed=true;}
          if(!set) return (double)((Dundas.Gauges.Wizard.TickMark) objBase).IntervalOffset;
        }
        
      }

      // CustomTickMark is the widest tick mark block. It covers visibility, placement, border and
      // fill colors, border width, a gradient switch and density, distance from scale, an image
      // string with its transparent color, and the shape, length and width codes shared with the
      // other tick mark blocks. CustomLabel stores one of these objects as TickMarkStyle (-3278).
      if(!processed && objBase is Dundas.Gauges.Wizard.CustomTickMark)
      {
        if(val == 28075)
        {
          if(set) {((Dundas.Gauges.Wizard.CustomTickMark) objBase).Visible = (bool)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CustomTickMark) objBase).Visible, strTagName, sr); processed=true;}
          if(!set) return (bool)((Dundas.Gauges.Wizard.CustomTickMark) objBase).Visible;
        }
        else if(val == -26260)
        {
          if(set) {((Dundas.Gauges.Wizard.CustomTickMark) objBase).Placement = (Dundas.Gauges.Wizard.Placement)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CustomTickMark) objBase).Placement, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.Placement)((Dundas.Gauges.Wizard.CustomTickMark) objBase).Placement;
        }
        else if(val == -9324)
        {
          // BorderColor (-9324) is a Color in every block that lists it.
          if(set) {((Dundas.Gauges.Wizard.CustomTickMark) objBase).BorderColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CustomTickMark) objBase).BorderColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.CustomTickMark) objBase).BorderColor;
        }
        else if(val == -21969)
        {
          // BorderWidth (-21969) is an int in every block that has it, unlike most sizes here,
          // which are floats. A boxed float from the value source would fail this cast.
          if(set) {((Dundas.Gauges.Wizard.CustomTickMark) objBase).BorderWidth = (int)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CustomTickMark) objBase).BorderWidth, strTagName, sr); processed=true;}
          if(!set) return (int)((Dundas.Gauges.Wizard.CustomTickMark) objBase).BorderWidth;
        }
        else if(val == 15703)
        {
          if(set) {((Dundas.Gauges.Wizard.CustomTickMark) objBase).FillColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CustomTickMark) objBase).FillColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.CustomTickMark) objBase).FillColor;
        }
        else if(val == 24674)
        {
          if(set) {((Dundas.Gauges.Wizard.CustomTickMark) objBase).EnableGradient = (bool)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CustomTickMark) objBase).EnableGradient, strTagName, sr); processed=true;}
          if(!set) return (bool)((Dundas.Gauges.Wizard.CustomTickMark) objBase).EnableGradient;
        }
        else if(val == -11045)
        {
          // GradientDensity (-11045) and EnableGradient (24674) exist only in this block. The
          // density is stored whether or not the gradient flag is on.
          if(set) {((Dundas.Gauges.Wizard.CustomTickMark) objBase).GradientDensity = (System.Single)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CustomTickMark) objBase).GradientDensity, strTagName, sr); processed=true;}
          if(!set) return (System.Single)((Dundas.Gauges.Wizard.CustomTickMark) objBase).GradientDensity;
        }
        else if(val == 28968)
        {
          if(set) {((Dundas.Gauges.Wizard.CustomTickMark) objBase).DistanceFromScale = (System.Single)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CustomTickMark) objBase).DistanceFromScale, strTagName, sr); processed=true;}
          if(!set) return (System.Single)((Dundas.Gauges.Wizard.CustomTickMark) objBase).DistanceFromScale;
        }
        else if(val == -24478)
        {
          // Image here is a string, not the System.Drawing.Image that NamedImage uses for the same
          // code.
          if(set) {((Dundas.Gauges.Wizard.CustomTickMark) objBase).Image = (string)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CustomTickMark) objBase).Image, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.CustomTickMark) objBase).Image;
        }
        else if(val == 17445)
        {
          // ImageTransColor (17445) is a Color wherever it appears, and it is always paired with a
          // string Image under -24478.
          if(set) {((Dundas.Gauges.Wizard.CustomTickMark) objBase).ImageTransColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CustomTickMark) objBase).ImageTransColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.CustomTickMark) objBase).ImageTransColor;
        }
        else if(val == 17962)
        {
          if(set) {((Dundas.Gauges.Wizard.CustomTickMark) objBase).Shape = (Dundas.Gauges.Wizard.MarkerStyle)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CustomTickMark) objBase).Shape, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.MarkerStyle)((Dundas.Gauges.Wizard.CustomTickMark) objBase).Shape;
        }
        else if(val == -21543)
        {
          if(set) {((Dundas.Gauges.Wizard.CustomTickMark) objBase).Length = (System.Single)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CustomTickMark) objBase).Length, strTagName, sr); processed=true;}
          if(!set) return (System.Single)((Dundas.Gauges.Wizard.CustomTickMark) objBase).Length;
        }
        else if(val == 23747)
        {
          if(set) {((Dundas.Gauges.Wizard.CustomTickMark) objBase).Width = (System.Single)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CustomTickMark) objBase).Width, strTagName, sr); processed=true;}
          if(!set) return (System.Single)((Dundas.Gauges.Wizard.CustomTickMark) objBase).Width;
        }
        
      }

      // CircularMinorTickMark repeats exactly the three shape and size codes of the major tick
      // mark block, with the same MarkerStyle and float types.
      if(!processed && objBase is Dundas.Gauges.Wizard.CircularMinorTickMark)
      {
        if(val == 17962)
        {
          if(set) {((Dundas.Gauges.Wizard.CircularMinorTickMark) objBase).Shape = (Dundas.Gauges.Wizard.MarkerStyle)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CircularMinorTickMark) objBase).Shape, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.MarkerStyle)((Dundas.Gauges.Wizard.CircularMinorTickMark) objBase).Shape;
        }
        else if(val == -21543)
        {
          if(set) {((Dundas.Gauges.Wizard.CircularMinorTickMark) objBase).Length = (System.Single)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CircularMinorTickMark) objBase).Length, strTagName, sr); processed=true;}
          if(!set) return (System.Single)((Dundas.Gauges.Wizard.CircularMinorTickMark) objBase).Length;
        }
        else if(val == 23747)
        {
          if(set) {((Dundas.Gauges.Wizard.CircularMinorTickMark) objBase).Width = (System.Single)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CircularMinorTickMark) objBase).Width, strTagName, sr); processed=true;}
          if(!set) return (System.Single)((Dundas.Gauges.Wizard.CircularMinorTickMark) objBase).Width;
        }
        
      }

      // CircularSpecialPosition answers only LabelStyle, typed CircularPinLabel. Together with the
      // LinearSpecialPosition block, this is one of the two places where -16620 names a pin label
      // rather than a scale label style.
      if(!processed && objBase is Dundas.Gauges.Wizard.CircularSpecialPosition)
      {
        if(val == -16620)
        {
          if(set) {((Dundas.Gauges.Wizard.CircularSpecialPosition) objBase).LabelStyle = (Dundas.Gauges.Wizard.CircularPinLabel)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CircularSpecialPosition) objBase).LabelStyle, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.CircularSpecialPosition) objBase).LabelStyle;
        }
        
      }

      // CircularPinLabel holds RotateLabel and AllowUpsideDown, both bool. Unlike LinearPinLabel,
      // it has no font or text branch.
      if(!processed && objBase is Dundas.Gauges.Wizard.CircularPinLabel)
      {
        if(val == -17574)
        {
          if(set) {((Dundas.Gauges.Wizard.CircularPinLabel) objBase).RotateLabel = (bool)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CircularPinLabel) objBase).RotateLabel, strTagName, sr); processed=true;}
          if(!set) return (bool)((Dundas.Gauges.Wizard.CircularPinLabel) objBase).RotateLabel;
        }
        else if(val == 22000)
        {
          if(set) {((Dundas.Gauges.Wizard.CircularPinLabel) objBase).AllowUpsideDown = (bool)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CircularPinLabel) objBase).AllowUpsideDown, strTagName, sr); processed=true;}
          if(!set) return (bool)((Dundas.Gauges.Wizard.CircularPinLabel) objBase).AllowUpsideDown;
        }
        
      }

      // LinearPinLabel holds text, font, font unit, text color, placement, font angle and distance
      // from scale. Text (-12200) is a string here and in the CustomLabel, State, StateIndicator
      // and GaugeLabel blocks.
      if(!processed && objBase is Dundas.Gauges.Wizard.LinearPinLabel)
      {
        if(val == -12200)
        {
          if(set) {((Dundas.Gauges.Wizard.LinearPinLabel) objBase).Text = (string)SerializerBase.SetValue(((Dundas.Gauges.Wizard.LinearPinLabel) objBase).Text, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.LinearPinLabel) objBase).Text;
        }
        else if(val == 11350)
        {
          if(set) {((Dundas.Gauges.Wizard.LinearPinLabel) objBase).Font = (System.Drawing.Font)SerializerBase.SetValue(((Dundas.Gauges.Wizard.LinearPinLabel) objBase).Font, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.LinearPinLabel) objBase).Font;
        }
        else if(val == 22032)
        {
          if(set) {((Dundas.Gauges.Wizard.LinearPinLabel) objBase).FontUnit = (Dundas.Gauges.Wizard.FontUnit)SerializerBase.SetValue(((Dundas.Gauges.Wizard.LinearPinLabel) objBase).FontUnit, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.FontUnit)((Dundas.Gauges.Wizard.LinearPinLabel) objBase).FontUnit;
        }
        else if(val == 6853)
        {
          if(set) {((Dundas.Gauges.Wizard.LinearPinLabel) objBase).TextColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.LinearPinLabel) objBase).TextColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.LinearPinLabel) objBase).TextColor;
        }
        else if(val == -26260)
        {
          if(set) {((Dundas.Gauges.Wizard.LinearPinLabel) objBase).Placement = (Dundas.Gauges.Wizard.Placement)SerializerBase.SetValue(((Dundas.Gauges.Wizard.LinearPinLabel) objBase).Placement, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.Placement)((Dundas.Gauges.Wizard.LinearPinLabel) objBase).Placement;
        }
        else if(val == -6057)
        {
          if(set) {((Dundas.Gauges.Wizard.LinearPinLabel) objBase).FontAngle = (System.Single)SerializerBase.SetValue(((Dundas.Gauges.Wizard.LinearPinLabel) objBase).FontAngle, strTagName, sr); processed=true;}
          if(!set) return (System.Single)((Dundas.Gauges.Wizard.LinearPinLabel) objBase).FontAngle;
        }
        else if(val == 28968)
        {
          if(set) {((Dundas.Gauges.Wizard.LinearPinLabel) objBase).DistanceFromScale = (System.Single)SerializerBase.SetValue(((Dundas.Gauges.Wizard.LinearPinLabel) objBase).DistanceFromScale, strTagName, sr); processed=true;}
          if(!set) return (System.Single)((Dundas.Gauges.Wizard.LinearPinLabel) objBase).DistanceFromScale;
        }
        
      }

      // SpecialPosition holds Enable (a bool) and Location. For a linear pin this block is checked
      // earlier than the LinearSpecialPosition block. Their codes do not overlap, so the order
      // does not change the result.
      if(!processed && objBase is Dundas.Gauges.Wizard.SpecialPosition)
      {
        if(val == 2692)
        {
          // Enable (2692) is found only in this block.
          if(set) {((Dundas.Gauges.Wizard.SpecialPosition) objBase).Enable = (bool)SerializerBase.SetValue(((Dundas.Gauges.Wizard.SpecialPosition) objBase).Enable, strTagName, sr); processed=true;}
          if(!set) return (bool)((Dundas.Gauges.Wizard.SpecialPosition) objBase).Enable;
        }
        else if(val == -12136)
        {
          // Location here is a System.Single. The same code, -12136, is a GaugeLocation object in
          // the GaugeBase, NumericIndicator, StateIndicator, GaugeImage and GaugeLabel blocks.
          if(set) {((Dundas.Gauges.Wizard.SpecialPosition) objBase).Location = (System.Single)SerializerBase.SetValue(((Dundas.Gauges.Wizard.SpecialPosition) objBase).Location, strTagName, sr); processed=true;}
          if(!set) return (System.Single)((Dundas.Gauges.Wizard.SpecialPosition) objBase).Location;
        }
        
      }

      // PinMajorTickMark repeats the three tick mark codes with the same types. No property cast
      // in this method has this type.
      if(!processed && objBase is Dundas.Gauges.Wizard.PinMajorTickMark)
      {
        if(val == 17962)
        {
          if(set) {((Dundas.Gauges.Wizard.PinMajorTickMark) objBase).Shape = (Dundas.Gauges.Wizard.MarkerStyle)SerializerBase.SetValue(((Dundas.Gauges.Wizard.PinMajorTickMark) objBase).Shape, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.MarkerStyle)((Dundas.Gauges.Wizard.PinMajorTickMark) objBase).Shape;
        }
        else if(val == -21543)
        {
          if(set) {((Dundas.Gauges.Wizard.PinMajorTickMark) objBase).Length = (System.Single)SerializerBase.SetValue(((Dundas.Gauges.Wizard.PinMajorTickMark) objBase).Length, strTagName, sr); processed=true;}
          if(!set) return (System.Single)((Dundas.Gauges.Wizard.PinMajorTickMark) objBase).Length;
        }
        else if(val == 23747)
        {
          if(set) {((Dundas.Gauges.Wizard.PinMajorTickMark) objBase).Width = (System.Single)SerializerBase.SetValue(((Dundas.Gauges.Wizard.PinMajorTickMark) objBase).Width, strTagName, sr); processed=true;}
          if(!set) return (System.Single)((Dundas.Gauges.Wizard.PinMajorTickMark) objBase).Width;
        }
        
      }

      // CustomLabel has the longest list among the label types: name, value, its own tick mark
      // style, text and font settings, visibility, placement, rotation flags, font angle and
      // distance from scale. Name (21666) is answered here, so custom labels can be found by the
      // index overload's name search.
      if(!processed && objBase is Dundas.Gauges.Wizard.CustomLabel)
      {
        if(val == 21666)
        {
          if(set) {((Dundas.Gauges.Wizard.CustomLabel) objBase).Name = (string)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CustomLabel) objBase).Name, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.CustomLabel) objBase).Name;
        }
        else if(val == -5458)
        {
          // Value is a double, the same type -5458 has on pointers and indicators.
          if(set) {((Dundas.Gauges.Wizard.CustomLabel) objBase).Value = (double)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CustomLabel) objBase).Value, strTagName, sr); processed=true;}
          if(!set) return (double)((Dundas.Gauges.Wizard.CustomLabel) objBase).Value;
        }
        else if(val == -3278)
        {
          // TickMarkStyle holds a whole CustomTickMark object, and GetObjectValue also returns it
          // for -3278. Its own properties are reached through the CustomTickMark block.
          if(set) {((Dundas.Gauges.Wizard.CustomLabel) objBase).TickMarkStyle = (Dundas.Gauges.Wizard.CustomTickMark)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CustomLabel) objBase).TickMarkStyle, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.CustomLabel) objBase).TickMarkStyle;
        }
        else if(val == -12200)
        {
          if(set) {((Dundas.Gauges.Wizard.CustomLabel) objBase).Text = (string)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CustomLabel) objBase).Text, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.CustomLabel) objBase).Text;
        }
        else if(val == 11350)
        {
          if(set) {((Dundas.Gauges.Wizard.CustomLabel) objBase).Font = (System.Drawing.Font)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CustomLabel) objBase).Font, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.CustomLabel) objBase).Font;
        }
        else if(val == 22032)
        {
          if(set) {((Dundas.Gauges.Wizard.CustomLabel) objBase).FontUnit = (Dundas.Gauges.Wizard.FontUnit)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CustomLabel) objBase).FontUnit, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.FontUnit)((Dundas.Gauges.Wizard.CustomLabel) objBase).FontUnit;
        }
        else if(val == 6853)
        {
          if(set) {((Dundas.Gauges.Wizard.CustomLabel) objBase).TextColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CustomLabel) objBase).TextColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.CustomLabel) objBase).TextColor;
        }
        else if(val == 28075)
        {
          if(set) {((Dundas.Gauges.Wizard.CustomLabel) objBase).Visible = (bool)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CustomLabel) objBase).Visible, strTagName, sr); processed=true;}
          if(!set) return (bool)((Dundas.Gauges.Wizard.CustomLabel) objBase).Visible;
        }
        else if(val == -26260)
        {
          if(set) {((Dundas.Gauges.Wizard.CustomLabel) objBase).Placement = (Dundas.Gauges.Wizard.Placement)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CustomLabel) objBase).Placement, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.Placement)((Dundas.Gauges.Wizard.CustomLabel) objBase).Placement;
        }
        else if(val == -17574)
        {
          if(set) {((Dundas.Gauges.Wizard.CustomLabel) objBase).RotateLabel = (bool)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CustomLabel) objBase).RotateLabel, strTagName, sr); processed=true;}
          if(!set) return (bool)((Dundas.Gauges.Wizard.CustomLabel) objBase).RotateLabel;
        }
        else if(val == 22000)
        {
          if(set) {((Dundas.Gauges.Wizard.CustomLabel) objBase).AllowUpsideDown = (bool)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CustomLabel) objBase).AllowUpsideDown, strTagName, sr); processed=true;}
          if(!set) return (bool)((Dundas.Gauges.Wizard.CustomLabel) objBase).AllowUpsideDown;
        }
        else if(val == -6057)
        {
          if(set) {((Dundas.Gauges.Wizard.CustomLabel) objBase).FontAngle = (System.Single)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CustomLabel) objBase).FontAngle, strTagName, sr); processed=true;}
          if(!set) return (System.Single)((Dundas.Gauges.Wizard.CustomLabel) objBase).FontAngle;
        }
        else if(val == 28968)
        {
          if(set) {((Dundas.Gauges.Wizard.CustomLabel) objBase).DistanceFromScale = (System.Single)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CustomLabel) objBase).DistanceFromScale, strTagName, sr); processed=true;}
          if(!set) return (System.Single)((Dundas.Gauges.Wizard.CustomLabel) objBase).DistanceFromScale;
        }
        
      }

      // ScaleBase covers the general scale settings: name, minimum, maximum, multiplier, interval
      // and offset, tooltip, tick-mark stacking, reversal, logarithmic mode and base, visibility,
      // width, border, fill with gradient and hatch, shadow offset and selection. Worked example
      // of fall-through: setting Name (21666) on an object that passes both the CircularScale and
      // ScaleBase tests first enters the CircularScale block. It finds no 21666 branch there and
      // leaves processed false, and the value is then assigned here.
      if(!processed && objBase is Dundas.Gauges.Wizard.ScaleBase)
      {
        if(val == 21666)
        {
          if(set) {((Dundas.Gauges.Wizard.ScaleBase) objBase).Name = (string)SerializerBase.SetValue(((Dundas.Gauges.Wizard.ScaleBase) objBase).Name, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.ScaleBase) objBase).Name;
        }
        else if(val == 32339)
        {
          // Minimum (32339) and Maximum (-4275) are doubles here and in NumericIndicator. Each is
          // assigned on its own, so this method does not depend on the order in which they arrive.
          if(set) {((Dundas.Gauges.Wizard.ScaleBase) objBase).Minimum = (double)SerializerBase.SetValue(((Dundas.Gauges.Wizard.ScaleBase) objBase).Minimum, strTagName, sr); processed=true;}
          if(!set) return (double)((Dundas.Gauges.Wizard.ScaleBase) objBase).Minimum;
        }
        else if(val == -4275)
        {
          if(set) {((Dundas.Gauges.Wizard.ScaleBase) objBase).Maximum = (double)SerializerBase.SetValue(((Dundas.Gauges.Wizard.ScaleBase) objBase).Maximum, strTagName, sr); processed=true;}
          if(!set) return (double)((Dundas.Gauges.Wizard.ScaleBase) objBase).Maximum;
        }
        else if(val == 21166)
        {
          if(set) {((Dundas.Gauges.Wizard.ScaleBase) objBase).Multiplier = (double)SerializerBase.SetValue(((Dundas.Gauges.Wizard.ScaleBase) objBase).Multiplier, strTagName, sr); processed=true;}
          if(!set) return (double)((Dundas.Gauges.Wizard.ScaleBase) objBase).Multiplier;
        }
        else if(val == -4518)
        {
          if(set) {((Dundas.Gauges.Wizard.ScaleBase) objBase).Interval = (double)SerializerBase.SetValue(((Dundas.Gauges.Wizard.ScaleBase) objBase).Interval, strTagName, sr); processed=true;}
          if(!set) return (double)((Dundas.Gauges.Wizard.ScaleBase) objBase).Interval;
        }
        else if(val == -20905)
        {
          if(set) {((Dundas.Gauges.Wizard.ScaleBase) objBase).IntervalOffset = (double)SerializerBase.SetValue(((Dundas.Gauges.Wizard.ScaleBase) objBase).IntervalOffset, strTagName, sr); processed=true;}
          if(!set) return (double)((Dundas.Gauges.Wizard.ScaleBase) objBase).IntervalOffset;
        }
        else if(val == -8528)
        {
          // ToolTip (-8528) is a plain string in every block that has it.
          if(set) {((Dundas.Gauges.Wizard.ScaleBase) objBase).ToolTip = (string)SerializerBase.SetValue(((Dundas.Gauges.Wizard.ScaleBase) objBase).ToolTip, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.ScaleBase) objBase).ToolTip;
        }
        else if(val == -25252)
        {
          // TickMarksOnTop (-25252) is found only in this block.
          if(set) {((Dundas.Gauges.Wizard.ScaleBase) objBase).TickMarksOnTop = (bool)SerializerBase.SetValue(((Dundas.Gauges.Wizard.ScaleBase) objBase).TickMarksOnTop, strTagName, sr); processed=true;}
          if(!set) return (bool)((Dundas.Gauges.Wizard.ScaleBase) objBase).TickMarksOnTop;
        }
        else if(val == 3681)
        {
          // Reversed and Logarithmic are plain bool flags. LogarithmicBase (23829) is a separate
          // double and is written whether or not Logarithmic is set.
          if(set) {((Dundas.Gauges.Wizard.ScaleBase) objBase).Reversed = (bool)SerializerBase.SetValue(((Dundas.Gauges.Wizard.ScaleBase) objBase).Reversed, strTagName, sr); processed=true;}
          if(!set) return (bool)((Dundas.Gauges.Wizard.ScaleBase) objBase).Reversed;
        }
        else if(val == -4384)
        {
          if(set) {((Dundas.Gauges.Wizard.ScaleBase) objBase).Logarithmic = (bool)SerializerBase.SetValue(((Dundas.Gauges.Wizard.ScaleBase) objBase).Logarithmic, strTagName, sr); processed=true;}
          if(!set) return (bool)((Dundas.Gauges.Wizard.ScaleBase) objBase).Logarithmic;
        }
        else if(val == 23829)
        {
          if(set) {((Dundas.Gauges.Wizard.ScaleBase) objBase).LogarithmicBase = (double)SerializerBase.SetValue(((Dundas.Gauges.Wizard.ScaleBase) objBase).LogarithmicBase, strTagName, sr); processed=true;}
          if(!set) return (double)((Dundas.Gauges.Wizard.ScaleBase) objBase).LogarithmicBase;
        }
        else if(val == 28075)
        {
          if(set) {((Dundas.Gauges.Wizard.ScaleBase) objBase).Visible = (bool)SerializerBase.SetValue(((Dundas.Gauges.Wizard.ScaleBase) objBase).Visible, strTagName, sr); processed=true;}
          if(!set) return (bool)((Dundas.Gauges.Wizard.ScaleBase) objBase).Visible;
        }
        else if(val == 23747)
        {
          // Width here is System.Single, matching the tick marks and pointers; only GaugeCore
          // treats code 23747 as an int.
          if(set) {((Dundas.Gauges.Wizard.ScaleBase) objBase).Width = (System.Single)SerializerBase.SetValue(((Dundas.Gauges.Wizard.ScaleBase) objBase).Width, strTagName, sr); processed=true;}
          if(!set) return (System.Single)((Dundas.Gauges.Wizard.ScaleBase) objBase).Width;
        }
        else if(val == -9324)
        {
          if(set) {((Dundas.Gauges.Wizard.ScaleBase) objBase).BorderColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.ScaleBase) objBase).BorderColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.ScaleBase) objBase).BorderColor;
        }
        else if(val == -11234)
        {
          // BorderStyle (-11234) is cast to GaugeDashStyle in every block that lists it.
          if(set) {((Dundas.Gauges.Wizard.ScaleBase) objBase).BorderStyle = (Dundas.Gauges.Wizard.GaugeDashStyle)SerializerBase.SetValue(((Dundas.Gauges.Wizard.ScaleBase) objBase).BorderStyle, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.GaugeDashStyle)((Dundas.Gauges.Wizard.ScaleBase) objBase).BorderStyle;
        }
        else if(val == -21969)
        {
          if(set) {((Dundas.Gauges.Wizard.ScaleBase) objBase).BorderWidth = (int)SerializerBase.SetValue(((Dundas.Gauges.Wizard.ScaleBase) objBase).BorderWidth, strTagName, sr); processed=true;}
          if(!set) return (int)((Dundas.Gauges.Wizard.ScaleBase) objBase).BorderWidth;
        }
        else if(val == 15703)
        {
          if(set) {((Dundas.Gauges.Wizard.ScaleBase) objBase).FillColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.ScaleBase) objBase).FillColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.ScaleBase) objBase).FillColor;
        }
        else if(val == 30516)
        {
          // FillGradientType is a GradientType here, but the RangeBase block casts the same code,
          // 30516, to RangeGradientType.
          if(set) {((Dundas.Gauges.Wizard.ScaleBase) objBase).FillGradientType = (Dundas.Gauges.Wizard.GradientType)SerializerBase.SetValue(((Dundas.Gauges.Wizard.ScaleBase) objBase).FillGradientType, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.GradientType)((Dundas.Gauges.Wizard.ScaleBase) objBase).FillGradientType;
        }
        else if(val == 11038)
        {
          if(set) {((Dundas.Gauges.Wizard.ScaleBase) objBase).FillGradientEndColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.ScaleBase) objBase).FillGradientEndColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.ScaleBase) objBase).FillGradientEndColor;
        }
        else if(val == -2933)
        {
          // FillHatchStyle (-2933) is a GaugeHatchStyle wherever it appears.
          if(set) {((Dundas.Gauges.Wizard.ScaleBase) objBase).FillHatchStyle = (Dundas.Gauges.Wizard.GaugeHatchStyle)SerializerBase.SetValue(((Dundas.Gauges.Wizard.ScaleBase) objBase).FillHatchStyle, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.GaugeHatchStyle)((Dundas.Gauges.Wizard.ScaleBase) objBase).FillHatchStyle;
        }
        else if(val == -9810)
        {
          // ShadowOffset (-9810) is a float in every block that has it; GaugeLabel's two int
          // shadow codes are different codes.
          if(set) {((Dundas.Gauges.Wizard.ScaleBase) objBase).ShadowOffset = (System.Single)SerializerBase.SetValue(((Dundas.Gauges.Wizard.ScaleBase) objBase).ShadowOffset, strTagName, sr); processed=true;}
          if(!set) return (System.Single)((Dundas.Gauges.Wizard.ScaleBase) objBase).ShadowOffset;
        }
        else if(val == 25388)
        {
          // Selected (25388) is a bool in every block that lists it.
          if(set) {((Dundas.Gauges.Wizard.ScaleBase) objBase).Selected = (bool)SerializerBase.SetValue(((Dundas.Gauges.Wizard.ScaleBase) objBase).Selected, strTagName, sr); processed=true;}
          if(!set) return (bool)((Dundas.Gauges.Wizard.ScaleBase) objBase).Selected;
        }
        
      }

      // CircularRange holds start and end values (doubles), start and end widths and distance from
      // the scale (floats), and placement. If the object also passes the RangeBase test, its name,
      // scale name, colors and timeouts come from that block, since none of those codes appears
      // here.
      if(!processed && objBase is Dundas.Gauges.Wizard.CircularRange)
      {
        if(val == -3314)
        {
          // StartValue (-3314) and EndValue (-15775) are doubles in every block that lists them.
          // They are stored independently, with no ordering check between them.
          if(set) {((Dundas.Gauges.Wizard.CircularRange) objBase).StartValue = (double)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CircularRange) objBase).StartValue, strTagName, sr); processed=true;}
          if(!set) return (double)((Dundas.Gauges.Wizard.CircularRange) objBase).StartValue;
        }
        else if(val == -15775)
        {
          if(set) {((Dundas.Gauges.Wizard.CircularRange) objBase).EndValue = (double)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CircularRange) objBase).EndValue, strTagName, sr); processed=true;}
          if(!set) return (double)((Dundas.Gauges.Wizard.CircularRange) objBase).EndValue;
        }
        else if(val == 9123)
        {
          // StartWidth (9123) and EndWidth (20684) are floats in both CircularRange and
          // LinearRange.
          if(set) {((Dundas.Gauges.Wizard.CircularRange) objBase).StartWidth = (float)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CircularRange) objBase).StartWidth, strTagName, sr); processed=true;}
          if(!set) return (float)((Dundas.Gauges.Wizard.CircularRange) objBase).StartWidth;
        }
        else if(val == 20684)
        {
          if(set) {((Dundas.Gauges.Wizard.CircularRange) objBase).EndWidth = (float)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CircularRange) objBase).EndWidth, strTagName, sr); processed=true;}
          if(!set) return (float)((Dundas.Gauges.Wizard.CircularRange) objBase).EndWidth;
        }
        else if(val == 28968)
        {
          if(set) {((Dundas.Gauges.Wizard.CircularRange) objBase).DistanceFromScale = (float)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CircularRange) objBase).DistanceFromScale, strTagName, sr); processed=true;}
          if(!set) return (float)((Dundas.Gauges.Wizard.CircularRange) objBase).DistanceFromScale;
        }
        else if(val == -26260)
        {
          if(set) {((Dundas.Gauges.Wizard.CircularRange) objBase).Placement = (Dundas.Gauges.Wizard.Placement)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CircularRange) objBase).Placement, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.Placement)((Dundas.Gauges.Wizard.CircularRange) objBase).Placement;
        }
        
      }

      // RangeBase holds the general range settings: name, linked scale name, in-range colors for
      // tick marks, labels and bar pointers, tooltip, visibility, border, shadow, fill, the
      // in-range timeout with its unit, and selection. Its codes do not overlap those of
      // CircularRange or LinearRange.
      if(!processed && objBase is Dundas.Gauges.Wizard.RangeBase)
      {
        if(val == 21666)
        {
          if(set) {((Dundas.Gauges.Wizard.RangeBase) objBase).Name = (string)SerializerBase.SetValue(((Dundas.Gauges.Wizard.RangeBase) objBase).Name, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.RangeBase) objBase).Name;
        }
        else if(val == 14842)
        {
          // ScaleName (14842) is a plain string here and in PointerBase and Knob. This method
          // stores it without checking that such a scale exists.
          if(set) {((Dundas.Gauges.Wizard.RangeBase) objBase).ScaleName = (string)SerializerBase.SetValue(((Dundas.Gauges.Wizard.RangeBase) objBase).ScaleName, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.RangeBase) objBase).ScaleName;
        }
        else if(val == -3136)
        {
          // The three in-range colors (-3136, -31066, -5750) appear only in this block.
          if(set) {((Dundas.Gauges.Wizard.RangeBase) objBase).InRangeTickMarkColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.RangeBase) objBase).InRangeTickMarkColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.RangeBase) objBase).InRangeTickMarkColor;
        }
        else if(val == -31066)
        {
          if(set) {((Dundas.Gauges.Wizard.RangeBase) objBase).InRangeLabelColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.RangeBase) objBase).InRangeLabelColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.RangeBase) objBase).InRangeLabelColor;
        }
        else if(val == -5750)
        {
          if(set) {((Dundas.Gauges.Wizard.RangeBase) objBase).InRangeBarPointerColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.RangeBase) objBase).InRangeBarPointerColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.RangeBase) objBase).InRangeBarPointerColor;
        }
        else if(val == -8528)
        {
          if(set) {((Dundas.Gauges.Wizard.RangeBase) objBase).ToolTip = (string)SerializerBase.SetValue(((Dundas.Gauges.Wizard.RangeBase) objBase).ToolTip, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.RangeBase) objBase).ToolTip;
        }
        else if(val == 28075)
        {
          if(set) {((Dundas.Gauges.Wizard.RangeBase) objBase).Visible = (bool)SerializerBase.SetValue(((Dundas.Gauges.Wizard.RangeBase) objBase).Visible, strTagName, sr); processed=true;}
          if(!set) return (bool)((Dundas.Gauges.Wizard.RangeBase) objBase).Visible;
        }
        else if(val == -9324)
        {
          if(set) {((Dundas.Gauges.Wizard.RangeBase) objBase).BorderColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.RangeBase) objBase).BorderColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.RangeBase) objBase).BorderColor;
        }
        else if(val == -9810)
        {
          if(set) {((Dundas.Gauges.Wizard.RangeBase) objBase).ShadowOffset = (float)SerializerBase.SetValue(((Dundas.Gauges.Wizard.RangeBase) objBase).ShadowOffset, strTagName, sr); processed=true;}
          if(!set) return (float)((Dundas.Gauges.Wizard.RangeBase) objBase).ShadowOffset;
        }
        else if(val == -11234)
        {
          if(set) {((Dundas.Gauges.Wizard.RangeBase) objBase).BorderStyle = (Dundas.Gauges.Wizard.GaugeDashStyle)SerializerBase.SetValue(((Dundas.Gauges.Wizard.RangeBase) objBase).BorderStyle, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.GaugeDashStyle)((Dundas.Gauges.Wizard.RangeBase) objBase).BorderStyle;
        }
        else if(val == -21969)
        {
          if(set) {((Dundas.Gauges.Wizard.RangeBase) objBase).BorderWidth = (int)SerializerBase.SetValue(((Dundas.Gauges.Wizard.RangeBase) objBase).BorderWidth, strTagName, sr); processed=true;}
          if(!set) return (int)((Dundas.Gauges.Wizard.RangeBase) objBase).BorderWidth;
        }
        else if(val == 15703)
        {
          if(set) {((Dundas.Gauges.Wizard.RangeBase) objBase).FillColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.RangeBase) objBase).FillColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.RangeBase) objBase).FillColor;
        }
        else if(val == 30516)
        {
          // FillGradientType uses RangeGradientType only here. Every other block with code 30516
          // casts to GradientType.
          if(set) {((Dundas.Gauges.Wizard.RangeBase) objBase).FillGradientType = (Dundas.Gauges.Wizard.RangeGradientType)SerializerBase.SetValue(((Dundas.Gauges.Wizard.RangeBase) objBase).FillGradientType, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.RangeGradientType)((Dundas.Gauges.Wizard.RangeBase) objBase).FillGradientType;
        }
        else if(val == 11038)
        {
          if(set) {((Dundas.Gauges.Wizard.RangeBase) objBase).FillGradientEndColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.RangeBase) objBase).FillGradientEndColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.RangeBase) objBase).FillGradientEndColor;
        }
        else if(val == -2933)
        {
          if(set) {((Dundas.Gauges.Wizard.RangeBase) objBase).FillHatchStyle = (Dundas.Gauges.Wizard.GaugeHatchStyle)SerializerBase.SetValue(((Dundas.Gauges.Wizard.RangeBase) objBase).FillHatchStyle, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.GaugeHatchStyle)((Dundas.Gauges.Wizard.RangeBase) objBase).FillHatchStyle;
        }
        else if(val == 31078)
        {
          // InRangeTimeout (31078) is a double, and its unit is InRangeTimeoutType (21822), a
          // PeriodType. The same pair appears in NumericRange and Range.
          if(set) {((Dundas.Gauges.Wizard.RangeBase) objBase).InRangeTimeout = (double)SerializerBase.SetValue(((Dundas.Gauges.Wizard.RangeBase) objBase).InRangeTimeout, strTagName, sr); processed=true;}
          if(!set) return (double)((Dundas.Gauges.Wizard.RangeBase) objBase).InRangeTimeout;
        }
        else if(val == 21822)
        {
          if(set) {((Dundas.Gauges.Wizard.RangeBase) objBase).InRangeTimeoutType = (Dundas.Gauges.Wizard.PeriodType)SerializerBase.SetValue(((Dundas.Gauges.Wizard.RangeBase) objBase).InRangeTimeoutType, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.PeriodType)((Dundas.Gauges.Wizard.RangeBase) objBase).InRangeTimeoutType;
        }
        else if(val == 25388)
        {
          if(set) {((Dundas.Gauges.Wizard.RangeBase) objBase).Selected = (bool)SerializerBase.SetValue(((Dundas.Gauges.Wizard.RangeBase) objBase).Selected, strTagName, sr); processed=true;}
          if(!set) return (bool)((Dundas.Gauges.Wizard.RangeBase) objBase).Selected;
        }
        
      }

      // CircularPointer covers the pointer type and needle style; the cap's visibility, stacking,
      // reflection, width, image, transparent color, origin, fill color, gradient and hatch;
      // placement, width, marker style and length; fill gradient type, cursor, dampening switch
      // and selection. If the object also passes the PointerBase test, name, value and snapping
      // come from that block.
      if(!processed && objBase is Dundas.Gauges.Wizard.CircularPointer)
      {
        if(val == -24483)
        {
          // Type (-24483) is a CircularPointerType here and a LinearPointerType in the
          // LinearPointer block.
          if(set) {((Dundas.Gauges.Wizard.CircularPointer) objBase).Type = (Dundas.Gauges.Wizard.CircularPointerType)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CircularPointer) objBase).Type, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.CircularPointerType)((Dundas.Gauges.Wizard.CircularPointer) objBase).Type;
        }
        else if(val == 19889)
        {
          // NeedleStyle (19889) and CapOnTop (-7459) are found only in this block.
          if(set) {((Dundas.Gauges.Wizard.CircularPointer) objBase).NeedleStyle = (Dundas.Gauges.Wizard.NeedleStyle)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CircularPointer) objBase).NeedleStyle, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.NeedleStyle)((Dundas.Gauges.Wizard.CircularPointer) objBase).NeedleStyle;
        }
        else if(val == 9977)
        {
          if(set) {((Dundas.Gauges.Wizard.CircularPointer) objBase).CapVisible = (bool)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CircularPointer) objBase).CapVisible, strTagName, sr); processed=true;}
          if(!set) return (bool)((Dundas.Gauges.Wizard.CircularPointer) objBase).CapVisible;
        }
        else if(val == -7459)
        {
          if(set) {((Dundas.Gauges.Wizard.CircularPointer) objBase).CapOnTop = (bool)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CircularPointer) objBase).CapOnTop, strTagName, sr); processed=true;}
          if(!set) return (bool)((Dundas.Gauges.Wizard.CircularPointer) objBase).CapOnTop;
        }
        else if(val == 8784)
        {
          if(set) {((Dundas.Gauges.Wizard.CircularPointer) objBase).CapReflection = (bool)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CircularPointer) objBase).CapReflection, strTagName, sr); processed=true;}
          if(!set) return (bool)((Dundas.Gauges.Wizard.CircularPointer) objBase).CapReflection;
        }
        else if(val == -3055)
        {
          if(set) {((Dundas.Gauges.Wizard.CircularPointer) objBase).CapWidth = (System.Single)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CircularPointer) objBase).CapWidth, strTagName, sr); processed=true;}
          if(!set) return (System.Single)((Dundas.Gauges.Wizard.CircularPointer) objBase).CapWidth;
        }
        else if(val == -23248)
        {
          if(set) {((Dundas.Gauges.Wizard.CircularPointer) objBase).CapImage = (string)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CircularPointer) objBase).CapImage, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.CircularPointer) objBase).CapImage;
        }
        else if(val == -13193)
        {
          if(set) {((Dundas.Gauges.Wizard.CircularPointer) objBase).CapImageTransColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CircularPointer) objBase).CapImageTransColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.CircularPointer) objBase).CapImageTransColor;
        }
        else if(val == -26812)
        {
          // CapImageOrigin is a System.Drawing.Point struct; like Color, it must arrive as exactly
          // that boxed type.
          if(set) {((Dundas.Gauges.Wizard.CircularPointer) objBase).CapImageOrigin = (System.Drawing.Point)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CircularPointer) objBase).CapImageOrigin, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Point)((Dundas.Gauges.Wizard.CircularPointer) objBase).CapImageOrigin;
        }
        else if(val == -26260)
        {
          if(set) {((Dundas.Gauges.Wizard.CircularPointer) objBase).Placement = (Dundas.Gauges.Wizard.Placement)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CircularPointer) objBase).Placement, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.Placement)((Dundas.Gauges.Wizard.CircularPointer) objBase).Placement;
        }
        else if(val == 23747)
        {
          if(set) {((Dundas.Gauges.Wizard.CircularPointer) objBase).Width = (System.Single)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CircularPointer) objBase).Width, strTagName, sr); processed=true;}
          if(!set) return (System.Single)((Dundas.Gauges.Wizard.CircularPointer) objBase).Width;
        }
        else if(val == -2768)
        {
          if(set) {((Dundas.Gauges.Wizard.CircularPointer) objBase).MarkerStyle = (Dundas.Gauges.Wizard.MarkerStyle)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CircularPointer) objBase).MarkerStyle, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.MarkerStyle)((Dundas.Gauges.Wizard.CircularPointer) objBase).MarkerStyle;
        }
        else if(val == 3867)
        {
          if(set) {((Dundas.Gauges.Wizard.CircularPointer) objBase).MarkerLength = (System.Single)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CircularPointer) objBase).MarkerLength, strTagName, sr); processed=true;}
          if(!set) return (System.Single)((Dundas.Gauges.Wizard.CircularPointer) objBase).MarkerLength;
        }
        else if(val == 30516)
        {
          if(set) {((Dundas.Gauges.Wizard.CircularPointer) objBase).FillGradientType = (Dundas.Gauges.Wizard.GradientType)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CircularPointer) objBase).FillGradientType, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.GradientType)((Dundas.Gauges.Wizard.CircularPointer) objBase).FillGradientType;
        }
        else if(val == 26757)
        {
          if(set) {((Dundas.Gauges.Wizard.CircularPointer) objBase).CapFillColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CircularPointer) objBase).CapFillColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.CircularPointer) objBase).CapFillColor;
        }
        else if(val == 8998)
        {
          if(set) {((Dundas.Gauges.Wizard.CircularPointer) objBase).CapFillGradientType = (Dundas.Gauges.Wizard.GradientType)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CircularPointer) objBase).CapFillGradientType, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.GradientType)((Dundas.Gauges.Wizard.CircularPointer) objBase).CapFillGradientType;
        }
        else if(val == -26868)
        {
          if(set) {((Dundas.Gauges.Wizard.CircularPointer) objBase).CapFillGradientEndColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CircularPointer) objBase).CapFillGradientEndColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.CircularPointer) objBase).CapFillGradientEndColor;
        }
        else if(val == -3431)
        {
          if(set) {((Dundas.Gauges.Wizard.CircularPointer) objBase).CapFillHatchStyle = (Dundas.Gauges.Wizard.GaugeHatchStyle)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CircularPointer) objBase).CapFillHatchStyle, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.GaugeHatchStyle)((Dundas.Gauges.Wizard.CircularPointer) objBase).CapFillHatchStyle;
        }
        else if(val == 8143)
        {
          // Cursor is a System.Windows.Forms.Cursor reference. The object returned by
          // SerializerBase.SetValue is assigned to the pointer as is.
          if(set) {((Dundas.Gauges.Wizard.CircularPointer) objBase).Cursor = (System.Windows.Forms.Cursor)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CircularPointer) objBase).Cursor, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.CircularPointer) objBase).Cursor;
        }
        else if(val == 25587)
        {
          // DampeningEnabled (25587) is a bool here and in Knob, LinearPointer and
          // NumericIndicator. PointerBase itself lists only the sweep time.
          if(set) {((Dundas.Gauges.Wizard.CircularPointer) objBase).DampeningEnabled = (bool)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CircularPointer) objBase).DampeningEnabled, strTagName, sr); processed=true;}
          if(!set) return (bool)((Dundas.Gauges.Wizard.CircularPointer) objBase).DampeningEnabled;
        }
        else if(val == 25388)
        {
          if(set) {((Dundas.Gauges.Wizard.CircularPointer) objBase).Selected = (bool)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CircularPointer) objBase).Selected, strTagName, sr); processed=true;}
          if(!set) return (bool)((Dundas.Gauges.Wizard.CircularPointer) objBase).Selected;
        }
        
      }

      // PointerBase holds the general pointer settings: name and scale name, distance from scale,
      // image with transparent color and origin, value and its source name, snapping switch and
      // interval, dampening sweep time, tooltip, interactivity, visibility, bar start, shadow,
      // border and fill. Knob has its own block after this one with many of the same codes. An
      // object passing both tests takes any shared code from this earlier block.
      if(!processed && objBase is Dundas.Gauges.Wizard.PointerBase)
      {
        if(val == 21666)
        {
          if(set) {((Dundas.Gauges.Wizard.PointerBase) objBase).Name = (string)SerializerBase.SetValue(((Dundas.Gauges.Wizard.PointerBase) objBase).Name, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.PointerBase) objBase).Name;
        }
        else if(val == 14842)
        {
          if(set) {((Dundas.Gauges.Wizard.PointerBase) objBase).ScaleName = (string)SerializerBase.SetValue(((Dundas.Gauges.Wizard.PointerBase) objBase).ScaleName, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.PointerBase) objBase).ScaleName;
        }
        else if(val == 28968)
        {
          if(set) {((Dundas.Gauges.Wizard.PointerBase) objBase).DistanceFromScale = (System.Single)SerializerBase.SetValue(((Dundas.Gauges.Wizard.PointerBase) objBase).DistanceFromScale, strTagName, sr); processed=true;}
          if(!set) return (System.Single)((Dundas.Gauges.Wizard.PointerBase) objBase).DistanceFromScale;
        }
        else if(val == -24478)
        {
          if(set) {((Dundas.Gauges.Wizard.PointerBase) objBase).Image = (string)SerializerBase.SetValue(((Dundas.Gauges.Wizard.PointerBase) objBase).Image, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.PointerBase) objBase).Image;
        }
        else if(val == 17445)
        {
          if(set) {((Dundas.Gauges.Wizard.PointerBase) objBase).ImageTransColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.PointerBase) objBase).ImageTransColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.PointerBase) objBase).ImageTransColor;
        }
        else if(val == -12522)
        {
          // ImageOrigin (-12522) is a Point here and in Knob.
          if(set) {((Dundas.Gauges.Wizard.PointerBase) objBase).ImageOrigin = (System.Drawing.Point)SerializerBase.SetValue(((Dundas.Gauges.Wizard.PointerBase) objBase).ImageOrigin, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Point)((Dundas.Gauges.Wizard.PointerBase) objBase).ImageOrigin;
        }
        else if(val == -5458)
        {
          // Value (-5458) is assigned as a plain double. The snapping and dampening settings
          // listed alongside it are stored separately and are not applied by this method.
          if(set) {((Dundas.Gauges.Wizard.PointerBase) objBase).Value = (double)SerializerBase.SetValue(((Dundas.Gauges.Wizard.PointerBase) objBase).Value, strTagName, sr); processed=true;}
          if(!set) return (double)((Dundas.Gauges.Wizard.PointerBase) objBase).Value;
        }
        else if(val == -15597)
        {
          // ValueSource (-15597) is a string here and in Knob, NumericIndicator and
          // StateIndicator. This method does not resolve it to a value object.
          if(set) {((Dundas.Gauges.Wizard.PointerBase) objBase).ValueSource = (string)SerializerBase.SetValue(((Dundas.Gauges.Wizard.PointerBase) objBase).ValueSource, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.PointerBase) objBase).ValueSource;
        }
        else if(val == -9124)
        {
          if(set) {((Dundas.Gauges.Wizard.PointerBase) objBase).SnappingEnabled = (bool)SerializerBase.SetValue(((Dundas.Gauges.Wizard.PointerBase) objBase).SnappingEnabled, strTagName, sr); processed=true;}
          if(!set) return (bool)((Dundas.Gauges.Wizard.PointerBase) objBase).SnappingEnabled;
        }
        else if(val == 18118)
        {
          // SnappingInterval (18118) and DampeningSweepTime (-16073) are doubles here and in
          // NumericIndicator.
          if(set) {((Dundas.Gauges.Wizard.PointerBase) objBase).SnappingInterval = (double)SerializerBase.SetValue(((Dundas.Gauges.Wizard.PointerBase) objBase).SnappingInterval, strTagName, sr); processed=true;}
          if(!set) return (double)((Dundas.Gauges.Wizard.PointerBase) objBase).SnappingInterval;
        }
        else if(val == -16073)
        {
          if(set) {((Dundas.Gauges.Wizard.PointerBase) objBase).DampeningSweepTime = (double)SerializerBase.SetValue(((Dundas.Gauges.Wizard.PointerBase) objBase).DampeningSweepTime, strTagName, sr); processed=true;}
          if(!set) return (double)((Dundas.Gauges.Wizard.PointerBase) objBase).DampeningSweepTime;
        }
        else if(val == -8528)
        {
          if(set) {((Dundas.Gauges.Wizard.PointerBase) objBase).ToolTip = (string)SerializerBase.SetValue(((Dundas.Gauges.Wizard.PointerBase) objBase).ToolTip, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.PointerBase) objBase).ToolTip;
        }
        else if(val == -9235)
        {
          if(set) {((Dundas.Gauges.Wizard.PointerBase) objBase).Interactive = (bool)SerializerBase.SetValue(((Dundas.Gauges.Wizard.PointerBase) objBase).Interactive, strTagName, sr); processed=true;}
          if(!set) return (bool)((Dundas.Gauges.Wizard.PointerBase) objBase).Interactive;
        }
        else if(val == 28075)
        {
          if(set) {((Dundas.Gauges.Wizard.PointerBase) objBase).Visible = (bool)SerializerBase.SetValue(((Dundas.Gauges.Wizard.PointerBase) objBase).Visible, strTagName, sr); processed=true;}
          if(!set) return (bool)((Dundas.Gauges.Wizard.PointerBase) objBase).Visible;
        }
        else if(val == 16212)
        {
          // BarStart is an enumeration of the same name; its code, 16212, appears in no other
          // block.
          if(set) {((Dundas.Gauges.Wizard.PointerBase) objBase).BarStart = (Dundas.Gauges.Wizard.BarStart)SerializerBase.SetValue(((Dundas.Gauges.Wizard.PointerBase) objBase).BarStart, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.BarStart)((Dundas.Gauges.Wizard.PointerBase) objBase).BarStart;
        }
        else if(val == -9810)
        {
          if(set) {((Dundas.Gauges.Wizard.PointerBase) objBase).ShadowOffset = (float)SerializerBase.SetValue(((Dundas.Gauges.Wizard.PointerBase) objBase).ShadowOffset, strTagName, sr); processed=true;}
          if(!set) return (float)((Dundas.Gauges.Wizard.PointerBase) objBase).ShadowOffset;
        }
        else if(val == -9324)
        {
          if(set) {((Dundas.Gauges.Wizard.PointerBase) objBase).BorderColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.PointerBase) objBase).BorderColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.PointerBase) objBase).BorderColor;
        }
        else if(val == -11234)
        {
          if(set) {((Dundas.Gauges.Wizard.PointerBase) objBase).BorderStyle = (Dundas.Gauges.Wizard.GaugeDashStyle)SerializerBase.SetValue(((Dundas.Gauges.Wizard.PointerBase) objBase).BorderStyle, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.GaugeDashStyle)((Dundas.Gauges.Wizard.PointerBase) objBase).BorderStyle;
        }
        else if(val == -21969)
        {
          if(set) {((Dundas.Gauges.Wizard.PointerBase) objBase).BorderWidth = (int)SerializerBase.SetValue(((Dundas.Gauges.Wizard.PointerBase) objBase).BorderWidth, strTagName, sr); processed=true;}
          if(!set) return (int)((Dundas.Gauges.Wizard.PointerBase) objBase).BorderWidth;
        }
        else if(val == 15703)
        {
          if(set) {((Dundas.Gauges.Wizard.PointerBase) objBase).FillColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.PointerBase) objBase).FillColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.PointerBase) objBase).FillColor;
        }
        else if(val == 11038)
        {
          if(set) {((Dundas.Gauges.Wizard.PointerBase) objBase).FillGradientEndColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.PointerBase) objBase).FillGradientEndColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.PointerBase) objBase).FillGradientEndColor;
        }
        else if(val == -2933)
        {
          if(set) {((Dundas.Gauges.Wizard.PointerBase) objBase).FillHatchStyle = (Dundas.Gauges.Wizard.GaugeHatchStyle)SerializerBase.SetValue(((Dundas.Gauges.Wizard.PointerBase) objBase).FillHatchStyle, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.GaugeHatchStyle)((Dundas.Gauges.Wizard.PointerBase) objBase).FillHatchStyle;
        }
        
      }

      // Knob lists its own name, scale name, image, value, snapping, dampening, tooltip,
      // interactivity, visibility, fill, cap and marker settings, style, gradient rotation flags,
      // cursor and selection. Knob objects are built by the index overload's KnobCollection
      // branch. They are reached from a circular gauge through its read-only Knobs collection
      // (-24770).
      if(!processed && objBase is Dundas.Gauges.Wizard.Knob)
      {
        if(val == 21666)
        {
          if(set) {((Dundas.Gauges.Wizard.Knob) objBase).Name = (string)SerializerBase.SetValue(((Dundas.Gauges.Wizard.Knob) objBase).Name, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.Knob) objBase).Name;
        }
        else if(val == 14842)
        {
          if(set) {((Dundas.Gauges.Wizard.Knob) objBase).ScaleName = (string)SerializerBase.SetValue(((Dundas.Gauges.Wizard.Knob) objBase).ScaleName, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.Knob) objBase).ScaleName;
        }
        else if(val == -24478)
        {
          if(set) {((Dundas.Gauges.Wizard.Knob) objBase).Image = (string)SerializerBase.SetValue(((Dundas.Gauges.Wizard.Knob) objBase).Image, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.Knob) objBase).Image;
        }
        else if(val == 17445)
        {
          if(set) {((Dundas.Gauges.Wizard.Knob) objBase).ImageTransColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.Knob) objBase).ImageTransColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.Knob) objBase).ImageTransColor;
        }
        else if(val == -12522)
        {
          if(set) {((Dundas.Gauges.Wizard.Knob) objBase).ImageOrigin = (System.Drawing.Point)SerializerBase.SetValue(((Dundas.Gauges.Wizard.Knob) objBase).ImageOrigin, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Point)((Dundas.Gauges.Wizard.Knob) objBase).ImageOrigin;
        }
        else if(val == -5458)
        {
          if(set) {((Dundas.Gauges.Wizard.Knob) objBase).Value = (double)SerializerBase.SetValue(((Dundas.Gauges.Wizard.Knob) objBase).Value, strTagName, sr); processed=true;}
          if(!set) return (double)((Dundas.Gauges.Wizard.Knob) objBase).Value;
        }
        else if(val == -15597)
        {
          if(set) {((Dundas.Gauges.Wizard.Knob) objBase).ValueSource = (string)SerializerBase.SetValue(((Dundas.Gauges.Wizard.Knob) objBase).ValueSource, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.Knob) objBase).ValueSource;
        }
        else if(val == -9124)
        {
          if(set) {((Dundas.Gauges.Wizard.Knob) objBase).SnappingEnabled = (bool)SerializerBase.SetValue(((Dundas.Gauges.Wizard.Knob) objBase).SnappingEnabled, strTagName, sr); processed=true;}
          if(!set) return (bool)((Dundas.Gauges.Wizard.Knob) objBase).SnappingEnabled;
        }
        else if(val == 25587)
        {
          if(set) {((Dundas.Gauges.Wizard.Knob) objBase).DampeningEnabled = (bool)SerializerBase.SetValue(((Dundas.Gauges.Wizard.Knob) objBase).DampeningEnabled, strTagName, sr); processed=true;}
          if(!set) return (bool)((Dundas.Gauges.Wizard.Knob) objBase).DampeningEnabled;
        }
        else if(val == -8528)
        {
          if(set) {((Dundas.Gauges.Wizard.Knob) objBase).ToolTip = (string)SerializerBase.SetValue(((Dundas.Gauges.Wizard.Knob) objBase).ToolTip, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.Knob) objBase).ToolTip;
        }
        else if(val == -9235)
        {
          if(set) {((Dundas.Gauges.Wizard.Knob) objBase).Interactive = (bool)SerializerBase.SetValue(((Dundas.Gauges.Wizard.Knob) objBase).Interactive, strTagName, sr); processed=true;}
          if(!set) return (bool)((Dundas.Gauges.Wizard.Knob) objBase).Interactive;
        }
        else if(val == 28075)
        {
          if(set) {((Dundas.Gauges.Wizard.Knob) objBase).Visible = (bool)SerializerBase.SetValue(((Dundas.Gauges.Wizard.Knob) objBase).Visible, strTagName, sr); processed=true;}
          if(!set) return (bool)((Dundas.Gauges.Wizard.Knob) objBase).Visible;
        }
        else if(val == 15703)
        {
          if(set) {((Dundas.Gauges.Wizard.Knob) objBase).FillColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.Knob) objBase).FillColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.Knob) objBase).FillColor;
        }
        else if(val == 11038)
        {
          if(set) {((Dundas.Gauges.Wizard.Knob) objBase).FillGradientEndColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.Knob) objBase).FillGradientEndColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.Knob) objBase).FillGradientEndColor;
        }
        else if(val == -2933)
        {
          if(set) {((Dundas.Gauges.Wizard.Knob) objBase).FillHatchStyle = (Dundas.Gauges.Wizard.GaugeHatchStyle)SerializerBase.SetValue(((Dundas.Gauges.Wizard.Knob) objBase).FillHatchStyle, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.GaugeHatchStyle)((Dundas.Gauges.Wizard.Knob) objBase).FillHatchStyle;
        }
        else if(val == 30516)
        {
          if(set) {((Dundas.Gauges.Wizard.Knob) objBase).FillGradientType = (Dundas.Gauges.Wizard.GradientType)SerializerBase.SetValue(((Dundas.Gauges.Wizard.Knob) objBase).FillGradientType, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.GradientType)((Dundas.Gauges.Wizard.Knob) objBase).FillGradientType;
        }
        else if(val == 9977)
        {
          // CapVisible (9977) and CapReflection (8784) are bools shared with CircularPointer. Knob
          // has no CapOnTop branch.
          if(set) {((Dundas.Gauges.Wizard.Knob) objBase).CapVisible = (bool)SerializerBase.SetValue(((Dundas.Gauges.Wizard.Knob) objBase).CapVisible, strTagName, sr); processed=true;}
          if(!set) return (bool)((Dundas.Gauges.Wizard.Knob) objBase).CapVisible;
        }
        else if(val == 8784)
        {
          if(set) {((Dundas.Gauges.Wizard.Knob) objBase).CapReflection = (bool)SerializerBase.SetValue(((Dundas.Gauges.Wizard.Knob) objBase).CapReflection, strTagName, sr); processed=true;}
          if(!set) return (bool)((Dundas.Gauges.Wizard.Knob) objBase).CapReflection;
        }
        else if(val == -3055)
        {
          if(set) {((Dundas.Gauges.Wizard.Knob) objBase).CapWidth = (System.Single)SerializerBase.SetValue(((Dundas.Gauges.Wizard.Knob) objBase).CapWidth, strTagName, sr); processed=true;}
          if(!set) return (System.Single)((Dundas.Gauges.Wizard.Knob) objBase).CapWidth;
        }
        else if(val == -23248)
        {
          if(set) {((Dundas.Gauges.Wizard.Knob) objBase).CapImage = (string)SerializerBase.SetValue(((Dundas.Gauges.Wizard.Knob) objBase).CapImage, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.Knob) objBase).CapImage;
        }
        else if(val == -13193)
        {
          if(set) {((Dundas.Gauges.Wizard.Knob) objBase).CapImageTransColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.Knob) objBase).CapImageTransColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.Knob) objBase).CapImageTransColor;
        }
        else if(val == -26812)
        {
          if(set) {((Dundas.Gauges.Wizard.Knob) objBase).CapImageOrigin = (System.Drawing.Point)SerializerBase.SetValue(((Dundas.Gauges.Wizard.Knob) objBase).CapImageOrigin, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Point)((Dundas.Gauges.Wizard.Knob) objBase).CapImageOrigin;
        }
        else if(val == 23747)
        {
          if(set) {((Dundas.Gauges.Wizard.Knob) objBase).Width = (System.Single)SerializerBase.SetValue(((Dundas.Gauges.Wizard.Knob) objBase).Width, strTagName, sr); processed=true;}
          if(!set) return (System.Single)((Dundas.Gauges.Wizard.Knob) objBase).Width;
        }
        else if(val == -2768)
        {
          if(set) {((Dundas.Gauges.Wizard.Knob) objBase).MarkerStyle = (Dundas.Gauges.Wizard.MarkerStyle)SerializerBase.SetValue(((Dundas.Gauges.Wizard.Knob) objBase).MarkerStyle, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.MarkerStyle)((Dundas.Gauges.Wizard.Knob) objBase).MarkerStyle;
        }
        else if(val == 21298)
        {
          // Style (21298) casts to KnobStyle here. BackFrame, NumericIndicator and StateIndicator
          // use the same code for their own style enumerations.
          if(set) {((Dundas.Gauges.Wizard.Knob) objBase).Style = (Dundas.Gauges.Wizard.KnobStyle)SerializerBase.SetValue(((Dundas.Gauges.Wizard.Knob) objBase).Style, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.KnobStyle)((Dundas.Gauges.Wizard.Knob) objBase).Style;
        }
        else if(val == 26757)
        {
          if(set) {((Dundas.Gauges.Wizard.Knob) objBase).CapFillColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.Knob) objBase).CapFillColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.Knob) objBase).CapFillColor;
        }
        else if(val == 8998)
        {
          if(set) {((Dundas.Gauges.Wizard.Knob) objBase).CapFillGradientType = (Dundas.Gauges.Wizard.GradientType)SerializerBase.SetValue(((Dundas.Gauges.Wizard.Knob) objBase).CapFillGradientType, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.GradientType)((Dundas.Gauges.Wizard.Knob) objBase).CapFillGradientType;
        }
        else if(val == -26868)
        {
          if(set) {((Dundas.Gauges.Wizard.Knob) objBase).CapFillGradientEndColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.Knob) objBase).CapFillGradientEndColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.Knob) objBase).CapFillGradientEndColor;
        }
        else if(val == -3431)
        {
          if(set) {((Dundas.Gauges.Wizard.Knob) objBase).CapFillHatchStyle = (Dundas.Gauges.Wizard.GaugeHatchStyle)SerializerBase.SetValue(((Dundas.Gauges.Wizard.Knob) objBase).CapFillHatchStyle, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.GaugeHatchStyle)((Dundas.Gauges.Wizard.Knob) objBase).CapFillHatchStyle;
        }
        else if(val == 3867)
        {
          if(set) {((Dundas.Gauges.Wizard.Knob) objBase).MarkerLength = (System.Single)SerializerBase.SetValue(((Dundas.Gauges.Wizard.Knob) objBase).MarkerLength, strTagName, sr); processed=true;}
          if(!set) return (System.Single)((Dundas.Gauges.Wizard.Knob) objBase).MarkerLength;
        }
        else if(val == -319)
        {
          // MarkerWidth (-319) and MarkerPosition (12766) exist only in this block. MarkerLength
          // (3867) is shared with both pointer types.
          if(set) {((Dundas.Gauges.Wizard.Knob) objBase).MarkerWidth = (System.Single)SerializerBase.SetValue(((Dundas.Gauges.Wizard.Knob) objBase).MarkerWidth, strTagName, sr); processed=true;}
          if(!set) return (System.Single)((Dundas.Gauges.Wizard.Knob) objBase).MarkerWidth;
        }
        else if(val == 12766)
        {
          if(set) {((Dundas.Gauges.Wizard.Knob) objBase).MarkerPosition = (System.Single)SerializerBase.SetValue(((Dundas.Gauges.Wizard.Knob) objBase).MarkerPosition, strTagName, sr); processed=true;}
          if(!set) return (System.Single)((Dundas.Gauges.Wizard.Knob) objBase).MarkerPosition;
        }
        else if(val == 32597)
        {
          // The four marker fill codes (32597, 630, 9820, -14647) belong to this block alone. They
          // use Color, GradientType, Color and GaugeHatchStyle in that order, the same pattern as
          // the cap fill codes above.
          if(set) {((Dundas.Gauges.Wizard.Knob) objBase).MarkerFillColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.Knob) objBase).MarkerFillColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.Knob) objBase).MarkerFillColor;
        }
        else if(val == 630)
        {
          if(set) {((Dundas.Gauges.Wizard.Knob) objBase).MarkerFillGradientType = (Dundas.Gauges.Wizard.GradientType)SerializerBase.SetValue(((Dundas.Gauges.Wizard.Knob) objBase).MarkerFillGradientType, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.GradientType)((Dundas.Gauges.Wizard.Knob) objBase).MarkerFillGradientType;
        }
        else if(val == 9820)
        {
          if(set) {((Dundas.Gauges.Wizard.Knob) objBase).MarkerFillGradientEndColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.Knob) objBase).MarkerFillGradientEndColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.Knob) objBase).MarkerFillGradientEndColor;
        }
        else if(val == -14647)
        {
          if(set) {((Dundas.Gauges.Wizard.Knob) objBase).MarkerFillHatchStyle = (Dundas.Gauges.Wizard.GaugeHatchStyle)SerializerBase.SetValue(((Dundas.Gauges.Wizard.Knob) objBase).MarkerFillHatchStyle, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.GaugeHatchStyle)((Dundas.Gauges.Wizard.Knob) objBase).MarkerFillHatchStyle;
        }
        else if(val == 3900)
        {
          if(set) {((Dundas.Gauges.Wizard.Knob) objBase).CapShadowOffset = (System.Single)SerializerBase.SetValue(((Dundas.Gauges.Wizard.Knob) objBase).CapShadowOffset, strTagName, sr); processed=true;}
          if(!set) return (System.Single)((Dundas.Gauges.Wizard.Knob) objBase).CapShadowOffset;
        }
        else if(val == -11718)
        {
          // RotateGradient, CapRotateGradient and MarkerRotateGradient are three independent bool
          // flags, with codes -11718, 24360 and 22392.
          if(set) {((Dundas.Gauges.Wizard.Knob) objBase).RotateGradient = (bool)SerializerBase.SetValue(((Dundas.Gauges.Wizard.Knob) objBase).RotateGradient, strTagName, sr); processed=true;}
          if(!set) return (bool)((Dundas.Gauges.Wizard.Knob) objBase).RotateGradient;
        }
        else if(val == 24360)
        {
          if(set) {((Dundas.Gauges.Wizard.Knob) objBase).CapRotateGradient = (bool)SerializerBase.SetValue(((Dundas.Gauges.Wizard.Knob) objBase).CapRotateGradient, strTagName, sr); processed=true;}
          if(!set) return (bool)((Dundas.Gauges.Wizard.Knob) objBase).CapRotateGradient;
        }
        else if(val == 22392)
        {
          if(set) {((Dundas.Gauges.Wizard.Knob) objBase).MarkerRotateGradient = (bool)SerializerBase.SetValue(((Dundas.Gauges.Wizard.Knob) objBase).MarkerRotateGradient, strTagName, sr); processed=true;}
          if(!set) return (bool)((Dundas.Gauges.Wizard.Knob) objBase).MarkerRotateGradient;
        }
        else if(val == 8143)
        {
          if(set) {((Dundas.Gauges.Wizard.Knob) objBase).Cursor = (System.Windows.Forms.Cursor)SerializerBase.SetValue(((Dundas.Gauges.Wizard.Knob) objBase).Cursor, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.Knob) objBase).Cursor;
        }
        else if(val == 25388)
        {
          if(set) {((Dundas.Gauges.Wizard.Knob) objBase).Selected = (bool)SerializerBase.SetValue(((Dundas.Gauges.Wizard.Knob) objBase).Selected, strTagName, sr); processed=true;}
          if(!set) return (bool)((Dundas.Gauges.Wizard.Knob) objBase).Selected;
        }
        
      }

      // CircularGauge exposes four read-only collections (scales, ranges, pointers and knobs) and
      // the settable PivotPoint. Setting any collection code leaves processed false. Such a call
      // continues to the GaugeBase block and later ones, and throws at the end when none of them
      // lists the code.
      if(!processed && objBase is Dundas.Gauges.Wizard.CircularGauge)
      {
        if(val == 31918)
        {
          if(!set) return ((Dundas.Gauges.Wizard.CircularGauge) objBase).Scales;
        }
        else if(val == 1513)
        {
          if(!set) return ((Dundas.Gauges.Wizard.CircularGauge) objBase).Ranges;
        }
        else if(val == 31085)
        {
          if(!set) return ((Dundas.Gauges.Wizard.CircularGauge) objBase).Pointers;
        }
        else if(val == -24770)
        {
          if(!set) return ((Dundas.Gauges.Wizard.CircularGauge) objBase).Knobs;
        }
        else if(val == -29763)
        {
          // PivotPoint is a GaugeLocation object, and GetObjectValue returns it for -29763. Its X
          // and Y belong to the GaugeLocation block that follows.
          if(set) {((Dundas.Gauges.Wizard.CircularGauge) objBase).PivotPoint = (Dundas.Gauges.Wizard.GaugeLocation)SerializerBase.SetValue(((Dundas.Gauges.Wizard.CircularGauge) objBase).PivotPoint, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.CircularGauge) objBase).PivotPoint;
        }
        
      }

      // GaugeLocation holds X (-18947) and Y (-18948) as floats. The block matches any
      // GaugeLocation, whether it came from PivotPoint or from the Location of a gauge, indicator,
      // image or label.
      if(!processed && objBase is Dundas.Gauges.Wizard.GaugeLocation)
      {
        if(val == -18947)
        {
          if(set) {((Dundas.Gauges.Wizard.GaugeLocation) objBase).X = (System.Single)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeLocation) objBase).X, strTagName, sr); processed=true;}
          if(!set) return (System.Single)((Dundas.Gauges.Wizard.GaugeLocation) objBase).X;
        }
        else if(val == -18948)
        {
          if(set) {((Dundas.Gauges.Wizard.GaugeLocation) objBase).Y = (System.Single)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeLocation) objBase).Y, strTagName, sr); processed=true;}
          if(!set) return (System.Single)((Dundas.Gauges.Wizard.GaugeLocation) objBase).Y;
        }
        
      }

      // GaugeBase holds the parent name, name, tooltip, location, size, z-order, visibility, back
      // frame, content clipping and selection. Location, Size and BackFrame are objects that
      // GetObjectValue also returns, so their own properties go through the GaugeLocation,
      // GaugeSize and BackFrame blocks.
      if(!processed && objBase is Dundas.Gauges.Wizard.GaugeBase)
      {
        if(val == -10983)
        {
          // Parent (-10983) is stored as a string here and in NumericIndicator, StateIndicator,
          // GaugeImage and GaugeLabel. This method does not look up the named parent.
          if(set) {((Dundas.Gauges.Wizard.GaugeBase) objBase).Parent = (string)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeBase) objBase).Parent, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.GaugeBase) objBase).Parent;
        }
        else if(val == 21666)
        {
          if(set) {((Dundas.Gauges.Wizard.GaugeBase) objBase).Name = (string)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeBase) objBase).Name, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.GaugeBase) objBase).Name;
        }
        else if(val == -8528)
        {
          if(set) {((Dundas.Gauges.Wizard.GaugeBase) objBase).ToolTip = (string)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeBase) objBase).ToolTip, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.GaugeBase) objBase).ToolTip;
        }
        else if(val == -12136)
        {
          // Location is replaced as a whole GaugeLocation object when set through this code.
          if(set) {((Dundas.Gauges.Wizard.GaugeBase) objBase).Location = (Dundas.Gauges.Wizard.GaugeLocation)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeBase) objBase).Location, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.GaugeBase) objBase).Location;
        }
        else if(val == -23200)
        {
          if(set) {((Dundas.Gauges.Wizard.GaugeBase) objBase).Size = (Dundas.Gauges.Wizard.GaugeSize)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeBase) objBase).Size, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.GaugeBase) objBase).Size;
        }
        else if(val == 20977)
        {
          // ZOrder (20977) is an int in every block that has it.
          if(set) {((Dundas.Gauges.Wizard.GaugeBase) objBase).ZOrder = (int)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeBase) objBase).ZOrder, strTagName, sr); processed=true;}
          if(!set) return (int)((Dundas.Gauges.Wizard.GaugeBase) objBase).ZOrder;
        }
        else if(val == 28075)
        {
          if(set) {((Dundas.Gauges.Wizard.GaugeBase) objBase).Visible = (bool)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeBase) objBase).Visible, strTagName, sr); processed=true;}
          if(!set) return (bool)((Dundas.Gauges.Wizard.GaugeBase) objBase).Visible;
        }
        else if(val == 6227)
        {
          if(set) {((Dundas.Gauges.Wizard.GaugeBase) objBase).BackFrame = (Dundas.Gauges.Wizard.BackFrame)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeBase) objBase).BackFrame, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.GaugeBase) objBase).BackFrame;
        }
        else if(val == 15642)
        {
          // ClipContent (15642) is found only in this block; BackFrame's ClipImage uses a
          // different code, -28236.
          if(set) {((Dundas.Gauges.Wizard.GaugeBase) objBase).ClipContent = (bool)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeBase) objBase).ClipContent, strTagName, sr); processed=true;}
          if(!set) return (bool)((Dundas.Gauges.Wizard.GaugeBase) objBase).ClipContent;
        }
        else if(val == 25388)
        {
          if(set) {((Dundas.Gauges.Wizard.GaugeBase) objBase).Selected = (bool)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeBase) objBase).Selected, strTagName, sr); processed=true;}
          if(!set) return (bool)((Dundas.Gauges.Wizard.GaugeBase) objBase).Selected;
        }
        
      }

      // GaugeSize holds Width and Height as floats. GaugeCore reuses the same codes, 23747 and
      // 22522, for int sizes, so the block an object passes decides the type the value must have.
      if(!processed && objBase is Dundas.Gauges.Wizard.GaugeSize)
      {
        if(val == 23747)
        {
          if(set) {((Dundas.Gauges.Wizard.GaugeSize) objBase).Width = (System.Single)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeSize) objBase).Width, strTagName, sr); processed=true;}
          if(!set) return (System.Single)((Dundas.Gauges.Wizard.GaugeSize) objBase).Width;
        }
        else if(val == 22522)
        {
          if(set) {((Dundas.Gauges.Wizard.GaugeSize) objBase).Height = (System.Single)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeSize) objBase).Height, strTagName, sr); processed=true;}
          if(!set) return (System.Single)((Dundas.Gauges.Wizard.GaugeSize) objBase).Height;
        }
        
      }

      // BackFrame covers style and shape, frame width, color, gradient and hatch, an image string
      // with its transparent color, border color, style and width, back color with gradient and
      // hatch, shadow offset, glass effect and image clipping. Both GaugeBase and GaugeCore hold a
      // BackFrame under code 6227.
      if(!processed && objBase is Dundas.Gauges.Wizard.BackFrame)
      {
        if(val == 21298)
        {
          if(set) {((Dundas.Gauges.Wizard.BackFrame) objBase).Style = (Dundas.Gauges.Wizard.BackFrameStyle)SerializerBase.SetValue(((Dundas.Gauges.Wizard.BackFrame) objBase).Style, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.BackFrameStyle)((Dundas.Gauges.Wizard.BackFrame) objBase).Style;
        }
        else if(val == 17962)
        {
          // Shape (17962) is a BackFrameShape here, while every tick mark block casts the same
          // code to MarkerStyle.
          if(set) {((Dundas.Gauges.Wizard.BackFrame) objBase).Shape = (Dundas.Gauges.Wizard.BackFrameShape)SerializerBase.SetValue(((Dundas.Gauges.Wizard.BackFrame) objBase).Shape, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.BackFrameShape)((Dundas.Gauges.Wizard.BackFrame) objBase).Shape;
        }
        else if(val == -16514)
        {
          // The frame's own width and fill codes (-16514, -891, 14118, -21748, 1689) are distinct
          // from the back fill codes further down, so the two fills are written independently.
          if(set) {((Dundas.Gauges.Wizard.BackFrame) objBase).FrameWidth = (System.Single)SerializerBase.SetValue(((Dundas.Gauges.Wizard.BackFrame) objBase).FrameWidth, strTagName, sr); processed=true;}
          if(!set) return (System.Single)((Dundas.Gauges.Wizard.BackFrame) objBase).FrameWidth;
        }
        else if(val == -891)
        {
          if(set) {((Dundas.Gauges.Wizard.BackFrame) objBase).FrameColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.BackFrame) objBase).FrameColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.BackFrame) objBase).FrameColor;
        }
        else if(val == 14118)
        {
          if(set) {((Dundas.Gauges.Wizard.BackFrame) objBase).FrameGradientType = (Dundas.Gauges.Wizard.GradientType)SerializerBase.SetValue(((Dundas.Gauges.Wizard.BackFrame) objBase).FrameGradientType, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.GradientType)((Dundas.Gauges.Wizard.BackFrame) objBase).FrameGradientType;
        }
        else if(val == -21748)
        {
          if(set) {((Dundas.Gauges.Wizard.BackFrame) objBase).FrameGradientEndColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.BackFrame) objBase).FrameGradientEndColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.BackFrame) objBase).FrameGradientEndColor;
        }
        else if(val == 1689)
        {
          if(set) {((Dundas.Gauges.Wizard.BackFrame) objBase).FrameHatchStyle = (Dundas.Gauges.Wizard.GaugeHatchStyle)SerializerBase.SetValue(((Dundas.Gauges.Wizard.BackFrame) objBase).FrameHatchStyle, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.GaugeHatchStyle)((Dundas.Gauges.Wizard.BackFrame) objBase).FrameHatchStyle;
        }
        else if(val == -24478)
        {
          if(set) {((Dundas.Gauges.Wizard.BackFrame) objBase).Image = (string)SerializerBase.SetValue(((Dundas.Gauges.Wizard.BackFrame) objBase).Image, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.BackFrame) objBase).Image;
        }
        else if(val == 17445)
        {
          if(set) {((Dundas.Gauges.Wizard.BackFrame) objBase).ImageTransColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.BackFrame) objBase).ImageTransColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.BackFrame) objBase).ImageTransColor;
        }
        else if(val == -9324)
        {
          if(set) {((Dundas.Gauges.Wizard.BackFrame) objBase).BorderColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.BackFrame) objBase).BorderColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.BackFrame) objBase).BorderColor;
        }
        else if(val == -11234)
        {
          if(set) {((Dundas.Gauges.Wizard.BackFrame) objBase).BorderStyle = (Dundas.Gauges.Wizard.GaugeDashStyle)SerializerBase.SetValue(((Dundas.Gauges.Wizard.BackFrame) objBase).BorderStyle, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.GaugeDashStyle)((Dundas.Gauges.Wizard.BackFrame) objBase).BorderStyle;
        }
        else if(val == -21969)
        {
          if(set) {((Dundas.Gauges.Wizard.BackFrame) objBase).BorderWidth = (int)SerializerBase.SetValue(((Dundas.Gauges.Wizard.BackFrame) objBase).BorderWidth, strTagName, sr); processed=true;}
          if(!set) return (int)((Dundas.Gauges.Wizard.BackFrame) objBase).BorderWidth;
        }
        else if(val == 10803)
        {
          // BackColor (10803) is a Color here and in NumericIndicator, GaugeLabel and GaugeCore.
          if(set) {((Dundas.Gauges.Wizard.BackFrame) objBase).BackColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.BackFrame) objBase).BackColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.BackFrame) objBase).BackColor;
        }
        else if(val == -1520)
        {
          if(set) {((Dundas.Gauges.Wizard.BackFrame) objBase).BackGradientType = (Dundas.Gauges.Wizard.GradientType)SerializerBase.SetValue(((Dundas.Gauges.Wizard.BackFrame) objBase).BackGradientType, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.GradientType)((Dundas.Gauges.Wizard.BackFrame) objBase).BackGradientType;
        }
        else if(val == 11770)
        {
          if(set) {((Dundas.Gauges.Wizard.BackFrame) objBase).BackGradientEndColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.BackFrame) objBase).BackGradientEndColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.BackFrame) objBase).BackGradientEndColor;
        }
        else if(val == 32495)
        {
          if(set) {((Dundas.Gauges.Wizard.BackFrame) objBase).BackHatchStyle = (Dundas.Gauges.Wizard.GaugeHatchStyle)SerializerBase.SetValue(((Dundas.Gauges.Wizard.BackFrame) objBase).BackHatchStyle, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.GaugeHatchStyle)((Dundas.Gauges.Wizard.BackFrame) objBase).BackHatchStyle;
        }
        else if(val == -9810)
        {
          if(set) {((Dundas.Gauges.Wizard.BackFrame) objBase).ShadowOffset = (float)SerializerBase.SetValue(((Dundas.Gauges.Wizard.BackFrame) objBase).ShadowOffset, strTagName, sr); processed=true;}
          if(!set) return (float)((Dundas.Gauges.Wizard.BackFrame) objBase).ShadowOffset;
        }
        else if(val == -1256)
        {
          // GlassEffect (-1256) and ClipImage (-28236) are found only in this block.
          if(set) {((Dundas.Gauges.Wizard.BackFrame) objBase).GlassEffect = (Dundas.Gauges.Wizard.GlassEffect)SerializerBase.SetValue(((Dundas.Gauges.Wizard.BackFrame) objBase).GlassEffect, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.GlassEffect)((Dundas.Gauges.Wizard.BackFrame) objBase).GlassEffect;
        }
        else if(val == -28236)
        {
          if(set) {((Dundas.Gauges.Wizard.BackFrame) objBase).ClipImage = (bool)SerializerBase.SetValue(((Dundas.Gauges.Wizard.BackFrame) objBase).ClipImage, strTagName, sr); processed=true;}
          if(!set) return (bool)((Dundas.Gauges.Wizard.BackFrame) objBase).ClipImage;
        }
        
      }

      // LinearScale parallels CircularScale with linear geometry: label style, position, start and
      // end margins, tick marks, width, pins and read-only custom labels. The codes for label
      // style, tick marks, pins and custom labels are the same as in CircularScale. The object
      // types differ: LinearLabelStyle, LinearMajorTickMark, LinearMinorTickMark and
      // LinearSpecialPosition.
      if(!processed && objBase is Dundas.Gauges.Wizard.LinearScale)
      {
        if(val == -16620)
        {
          if(set) {((Dundas.Gauges.Wizard.LinearScale) objBase).LabelStyle = (Dundas.Gauges.Wizard.LinearLabelStyle)SerializerBase.SetValue(((Dundas.Gauges.Wizard.LinearScale) objBase).LabelStyle, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.LinearScale) objBase).LabelStyle;
        }
        else if(val == -15076)
        {
          // Position (-15076), StartMargin (5179) and EndMargin (-4684) are floats found only in
          // this block.
          if(set) {((Dundas.Gauges.Wizard.LinearScale) objBase).Position = (System.Single)SerializerBase.SetValue(((Dundas.Gauges.Wizard.LinearScale) objBase).Position, strTagName, sr); processed=true;}
          if(!set) return (System.Single)((Dundas.Gauges.Wizard.LinearScale) objBase).Position;
        }
        else if(val == 5179)
        {
          if(set) {((Dundas.Gauges.Wizard.LinearScale) objBase).StartMargin = (System.Single)SerializerBase.SetValue(((Dundas.Gauges.Wizard.LinearScale) objBase).StartMargin, strTagName, sr); processed=true;}
          if(!set) return (System.Single)((Dundas.Gauges.Wizard.LinearScale) objBase).StartMargin;
        }
        else if(val == -4684)
        {
          if(set) {((Dundas.Gauges.Wizard.LinearScale) objBase).EndMargin = (System.Single)SerializerBase.SetValue(((Dundas.Gauges.Wizard.LinearScale) objBase).EndMargin, strTagName, sr); processed=true;}
          if(!set) return (System.Single)((Dundas.Gauges.Wizard.LinearScale) objBase).EndMargin;
        }
        else if(val == 23934)
        {
          if(set) {((Dundas.Gauges.Wizard.LinearScale) objBase).MajorTickMark = (Dundas.Gauges.Wizard.LinearMajorTickMark)SerializerBase.SetValue(((Dundas.Gauges.Wizard.LinearScale) objBase).MajorTickMark, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.LinearScale) objBase).MajorTickMark;
        }
        else if(val == 20082)
        {
          if(set) {((Dundas.Gauges.Wizard.LinearScale) objBase).MinorTickMark = (Dundas.Gauges.Wizard.LinearMinorTickMark)SerializerBase.SetValue(((Dundas.Gauges.Wizard.LinearScale) objBase).MinorTickMark, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.LinearScale) objBase).MinorTickMark;
        }
        else if(val == 23747)
        {
          // Width is listed here and also in ScaleBase, with the same float type. For an object
          // that also passes the ScaleBase test, the ScaleBase branch answers first, because that
          // block comes earlier.
          if(set) {((Dundas.Gauges.Wizard.LinearScale) objBase).Width = (System.Single)SerializerBase.SetValue(((Dundas.Gauges.Wizard.LinearScale) objBase).Width, strTagName, sr); processed=true;}
          if(!set) return (System.Single)((Dundas.Gauges.Wizard.LinearScale) objBase).Width;
        }
        else if(val == 1540)
        {
          if(set) {((Dundas.Gauges.Wizard.LinearScale) objBase).MinimumPin = (Dundas.Gauges.Wizard.LinearSpecialPosition)SerializerBase.SetValue(((Dundas.Gauges.Wizard.LinearScale) objBase).MinimumPin, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.LinearScale) objBase).MinimumPin;
        }
        else if(val == -3366)
        {
          if(set) {((Dundas.Gauges.Wizard.LinearScale) objBase).MaximumPin = (Dundas.Gauges.Wizard.LinearSpecialPosition)SerializerBase.SetValue(((Dundas.Gauges.Wizard.LinearScale) objBase).MaximumPin, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.LinearScale) objBase).MaximumPin;
        }
        else if(val == -19421)
        {
          if(!set) return ((Dundas.Gauges.Wizard.LinearScale) objBase).CustomLabels;
        }
        
      }

      // LinearMajorTickMark repeats the three tick mark codes with MarkerStyle and float types. An
      // object that also passed the earlier CustomTickMark test already had these codes served
      // there.
      if(!processed && objBase is Dundas.Gauges.Wizard.LinearMajorTickMark)
      {
        if(val == 17962)
        {
          if(set) {((Dundas.Gauges.Wizard.LinearMajorTickMark) objBase).Shape = (Dundas.Gauges.Wizard.MarkerStyle)SerializerBase.SetValue(((Dundas.Gauges.Wizard.LinearMajorTickMark) objBase).Shape, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.MarkerStyle)((Dundas.Gauges.Wizard.LinearMajorTickMark) objBase).Shape;
        }
        else if(val == -21543)
        {
          if(set) {((Dundas.Gauges.Wizard.LinearMajorTickMark) objBase).Length = (System.Single)SerializerBase.SetValue(((Dundas.Gauges.Wizard.LinearMajorTickMark) objBase).Length, strTagName, sr); processed=true;}
          if(!set) return (System.Single)((Dundas.Gauges.Wizard.LinearMajorTickMark) objBase).Length;
        }
        else if(val == 23747)
        {
          if(set) {((Dundas.Gauges.Wizard.LinearMajorTickMark) objBase).Width = (System.Single)SerializerBase.SetValue(((Dundas.Gauges.Wizard.LinearMajorTickMark) objBase).Width, strTagName, sr); processed=true;}
          if(!set) return (System.Single)((Dundas.Gauges.Wizard.LinearMajorTickMark) objBase).Width;
        }
        
      }

      // Same three codes and types as the linear major tick mark block.
      if(!processed && objBase is Dundas.Gauges.Wizard.LinearMinorTickMark)
      {
        if(val == 17962)
        {
          if(set) {((Dundas.Gauges.Wizard.LinearMinorTickMark) objBase).Shape = (Dundas.Gauges.Wizard.MarkerStyle)SerializerBase.SetValue(((Dundas.Gauges.Wizard.LinearMinorTickMark) objBase).Shape, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.MarkerStyle)((Dundas.Gauges.Wizard.LinearMinorTickMark) objBase).Shape;
        }
        else if(val == -21543)
        {
          if(set) {((Dundas.Gauges.Wizard.LinearMinorTickMark) objBase).Length = (System.Single)SerializerBase.SetValue(((Dundas.Gauges.Wizard.LinearMinorTickMark) objBase).Length, strTagName, sr); processed=true;}
          if(!set) return (System.Single)((Dundas.Gauges.Wizard.LinearMinorTickMark) objBase).Length;
        }
        else if(val == 23747)
        {
          if(set) {((Dundas.Gauges.Wizard.LinearMinorTickMark) objBase).Width = (System.Single)SerializerBase.SetValue(((Dundas.Gauges.Wizard.LinearMinorTickMark) objBase).Width, strTagName, sr); processed=true;}
          if(!set) return (System.Single)((Dundas.Gauges.Wizard.LinearMinorTickMark) objBase).Width;
        }
        
      }

      // LinearSpecialPosition answers only LabelStyle, typed LinearPinLabel. Enable and Location
      // for such a pin come from the earlier SpecialPosition block when the object passes that
      // test.
      if(!processed && objBase is Dundas.Gauges.Wizard.LinearSpecialPosition)
      {
        if(val == -16620)
        {
          if(set) {((Dundas.Gauges.Wizard.LinearSpecialPosition) objBase).LabelStyle = (Dundas.Gauges.Wizard.LinearPinLabel)SerializerBase.SetValue(((Dundas.Gauges.Wizard.LinearSpecialPosition) objBase).LabelStyle, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.LinearSpecialPosition) objBase).LabelStyle;
        }
        
      }

      // LinearRange holds start and end values, start and end widths, placement and distance from
      // scale, with the same codes and types as CircularRange. Its other range settings come from
      // the RangeBase block, which precedes it and shares none of these codes.
      if(!processed && objBase is Dundas.Gauges.Wizard.LinearRange)
      {
        if(val == -3314)
        {
          if(set) {((Dundas.Gauges.Wizard.LinearRange) objBase).StartValue = (double)SerializerBase.SetValue(((Dundas.Gauges.Wizard.LinearRange) objBase).StartValue, strTagName, sr); processed=true;}
          if(!set) return (double)((Dundas.Gauges.Wizard.LinearRange) objBase).StartValue;
        }
        else if(val == -15775)
        {
          if(set) {((Dundas.Gauges.Wizard.LinearRange) objBase).EndValue = (double)SerializerBase.SetValue(((Dundas.Gauges.Wizard.LinearRange) objBase).EndValue, strTagName, sr); processed=true;}
          if(!set) return (double)((Dundas.Gauges.Wizard.LinearRange) objBase).EndValue;
        }
        else if(val == 9123)
        {
          if(set) {((Dundas.Gauges.Wizard.LinearRange) objBase).StartWidth = (float)SerializerBase.SetValue(((Dundas.Gauges.Wizard.LinearRange) objBase).StartWidth, strTagName, sr); processed=true;}
          if(!set) return (float)((Dundas.Gauges.Wizard.LinearRange) objBase).StartWidth;
        }
        else if(val == 20684)
        {
          if(set) {((Dundas.Gauges.Wizard.LinearRange) objBase).EndWidth = (float)SerializerBase.SetValue(((Dundas.Gauges.Wizard.LinearRange) objBase).EndWidth, strTagName, sr); processed=true;}
          if(!set) return (float)((Dundas.Gauges.Wizard.LinearRange) objBase).EndWidth;
        }
        else if(val == -26260)
        {
          if(set) {((Dundas.Gauges.Wizard.LinearRange) objBase).Placement = (Dundas.Gauges.Wizard.Placement)SerializerBase.SetValue(((Dundas.Gauges.Wizard.LinearRange) objBase).Placement, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.Placement)((Dundas.Gauges.Wizard.LinearRange) objBase).Placement;
        }
        else if(val == 28968)
        {
          if(set) {((Dundas.Gauges.Wizard.LinearRange) objBase).DistanceFromScale = (float)SerializerBase.SetValue(((Dundas.Gauges.Wizard.LinearRange) objBase).DistanceFromScale, strTagName, sr); processed=true;}
          if(!set) return (float)((Dundas.Gauges.Wizard.LinearRange) objBase).DistanceFromScale;
        }
        
      }

      // LinearPointer covers type, placement, width, marker style and length, fill gradient type,
      // thermometer bulb offset and size, thermometer back color with gradient and hatch,
      // thermometer style, cursor, dampening switch and selection. PointerBase comes earlier, so
      // for an object passing both tests the PointerBase codes are answered there.
      if(!processed && objBase is Dundas.Gauges.Wizard.LinearPointer)
      {
        if(val == -24483)
        {
          if(set) {((Dundas.Gauges.Wizard.LinearPointer) objBase).Type = (Dundas.Gauges.Wizard.LinearPointerType)SerializerBase.SetValue(((Dundas.Gauges.Wizard.LinearPointer) objBase).Type, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.LinearPointerType)((Dundas.Gauges.Wizard.LinearPointer) objBase).Type;
        }
        else if(val == -26260)
        {
          if(set) {((Dundas.Gauges.Wizard.LinearPointer) objBase).Placement = (Dundas.Gauges.Wizard.Placement)SerializerBase.SetValue(((Dundas.Gauges.Wizard.LinearPointer) objBase).Placement, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.Placement)((Dundas.Gauges.Wizard.LinearPointer) objBase).Placement;
        }
        else if(val == 23747)
        {
          if(set) {((Dundas.Gauges.Wizard.LinearPointer) objBase).Width = (System.Single)SerializerBase.SetValue(((Dundas.Gauges.Wizard.LinearPointer) objBase).Width, strTagName, sr); processed=true;}
          if(!set) return (System.Single)((Dundas.Gauges.Wizard.LinearPointer) objBase).Width;
        }
        else if(val == -2768)
        {
          if(set) {((Dundas.Gauges.Wizard.LinearPointer) objBase).MarkerStyle = (Dundas.Gauges.Wizard.MarkerStyle)SerializerBase.SetValue(((Dundas.Gauges.Wizard.LinearPointer) objBase).MarkerStyle, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.MarkerStyle)((Dundas.Gauges.Wizard.LinearPointer) objBase).MarkerStyle;
        }
        else if(val == 3867)
        {
          if(set) {((Dundas.Gauges.Wizard.LinearPointer) objBase).MarkerLength = (System.Single)SerializerBase.SetValue(((Dundas.Gauges.Wizard.LinearPointer) objBase).MarkerLength, strTagName, sr); processed=true;}
          if(!set) return (System.Single)((Dundas.Gauges.Wizard.LinearPointer) objBase).MarkerLength;
        }
        else if(val == 30516)
        {
          if(set) {((Dundas.Gauges.Wizard.LinearPointer) objBase).FillGradientType = (Dundas.Gauges.Wizard.GradientType)SerializerBase.SetValue(((Dundas.Gauges.Wizard.LinearPointer) objBase).FillGradientType, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.GradientType)((Dundas.Gauges.Wizard.LinearPointer) objBase).FillGradientType;
        }
        else if(val == -18925)
        {
          // ThermometerBulbOffset and ThermometerBulbSize are floats. The thermometer back fill
          // codes (-30735, -26478, 23416, -7571) and ThermometerStyle (-24464) belong to this
          // block alone.
          if(set) {((Dundas.Gauges.Wizard.LinearPointer) objBase).ThermometerBulbOffset = (System.Single)SerializerBase.SetValue(((Dundas.Gauges.Wizard.LinearPointer) objBase).ThermometerBulbOffset, strTagName, sr); processed=true;}
          if(!set) return (System.Single)((Dundas.Gauges.Wizard.LinearPointer) objBase).ThermometerBulbOffset;
        }
        else if(val == 32571)
        {
          if(set) {((Dundas.Gauges.Wizard.LinearPointer) objBase).ThermometerBulbSize = (System.Single)SerializerBase.SetValue(((Dundas.Gauges.Wizard.LinearPointer) objBase).ThermometerBulbSize, strTagName, sr); processed=true;}
          if(!set) return (System.Single)((Dundas.Gauges.Wizard.LinearPointer) objBase).ThermometerBulbSize;
        }
        else if(val == -30735)
        {
          if(set) {((Dundas.Gauges.Wizard.LinearPointer) objBase).ThermometerBackColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.LinearPointer) objBase).ThermometerBackColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.LinearPointer) objBase).ThermometerBackColor;
        }
        else if(val == -26478)
        {
          if(set) {((Dundas.Gauges.Wizard.LinearPointer) objBase).ThermometerBackGradientType = (Dundas.Gauges.Wizard.GradientType)SerializerBase.SetValue(((Dundas.Gauges.Wizard.LinearPointer) objBase).ThermometerBackGradientType, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.GradientType)((Dundas.Gauges.Wizard.LinearPointer) objBase).ThermometerBackGradientType;
        }
        else if(val == 23416)
        {
          if(set) {((Dundas.Gauges.Wizard.LinearPointer) objBase).ThermometerBackGradientEndColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.LinearPointer) objBase).ThermometerBackGradientEndColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.LinearPointer) objBase).ThermometerBackGradientEndColor;
        }
        else if(val == -7571)
        {
          if(set) {((Dundas.Gauges.Wizard.LinearPointer) objBase).ThermometerBackHatchStyle = (Dundas.Gauges.Wizard.GaugeHatchStyle)SerializerBase.SetValue(((Dundas.Gauges.Wizard.LinearPointer) objBase).ThermometerBackHatchStyle, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.GaugeHatchStyle)((Dundas.Gauges.Wizard.LinearPointer) objBase).ThermometerBackHatchStyle;
        }
        else if(val == -24464)
        {
          if(set) {((Dundas.Gauges.Wizard.LinearPointer) objBase).ThermometerStyle = (Dundas.Gauges.Wizard.ThermometerStyle)SerializerBase.SetValue(((Dundas.Gauges.Wizard.LinearPointer) objBase).ThermometerStyle, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.ThermometerStyle)((Dundas.Gauges.Wizard.LinearPointer) objBase).ThermometerStyle;
        }
        else if(val == 8143)
        {
          if(set) {((Dundas.Gauges.Wizard.LinearPointer) objBase).Cursor = (System.Windows.Forms.Cursor)SerializerBase.SetValue(((Dundas.Gauges.Wizard.LinearPointer) objBase).Cursor, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.LinearPointer) objBase).Cursor;
        }
        else if(val == 25587)
        {
          if(set) {((Dundas.Gauges.Wizard.LinearPointer) objBase).DampeningEnabled = (bool)SerializerBase.SetValue(((Dundas.Gauges.Wizard.LinearPointer) objBase).DampeningEnabled, strTagName, sr); processed=true;}
          if(!set) return (bool)((Dundas.Gauges.Wizard.LinearPointer) objBase).DampeningEnabled;
        }
        else if(val == 25388)
        {
          if(set) {((Dundas.Gauges.Wizard.LinearPointer) objBase).Selected = (bool)SerializerBase.SetValue(((Dundas.Gauges.Wizard.LinearPointer) objBase).Selected, strTagName, sr); processed=true;}
          if(!set) return (bool)((Dundas.Gauges.Wizard.LinearPointer) objBase).Selected;
        }
        
      }

      // LinearGauge exposes the read-only Scales, Ranges and Pointers collections under the same
      // codes as CircularGauge, plus a settable Orientation. It has no knob code. Elements for
      // linear scales, ranges and pointers come from the index overload's LinearScaleCollection,
      // LinearRangeCollection and LinearPointerCollection branches.
      if(!processed && objBase is Dundas.Gauges.Wizard.LinearGauge)
      {
        if(val == 31918)
        {
          if(!set) return ((Dundas.Gauges.Wizard.LinearGauge) objBase).Scales;
        }
        else if(val == 1513)
        {
          if(!set) return ((Dundas.Gauges.Wizard.LinearGauge) objBase).Ranges;
        }
        else if(val == 31085)
        {
          if(!set) return ((Dundas.Gauges.Wizard.LinearGauge) objBase).Pointers;
        }
        else if(val == 20339)
        {
          // Orientation (20339) is a GaugeOrientation and is found only in this block.
          if(set) {((Dundas.Gauges.Wizard.LinearGauge) objBase).Orientation = (Dundas.Gauges.Wizard.GaugeOrientation)SerializerBase.SetValue(((Dundas.Gauges.Wizard.LinearGauge) objBase).Orientation, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.GaugeOrientation)((Dundas.Gauges.Wizard.LinearGauge) objBase).Orientation;
        }
        
      }

      // NumericRange holds name, start and end values, digit and decimal colors, and the in-range
      // timeout pair. DigitColor (-14737) and DecimalColor (-365) have the same codes in
      // NumericIndicator.
      if(!processed && objBase is Dundas.Gauges.Wizard.NumericRange)
      {
        if(val == 21666)
        {
          if(set) {((Dundas.Gauges.Wizard.NumericRange) objBase).Name = (string)SerializerBase.SetValue(((Dundas.Gauges.Wizard.NumericRange) objBase).Name, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.NumericRange) objBase).Name;
        }
        else if(val == -3314)
        {
          if(set) {((Dundas.Gauges.Wizard.NumericRange) objBase).StartValue = (double)SerializerBase.SetValue(((Dundas.Gauges.Wizard.NumericRange) objBase).StartValue, strTagName, sr); processed=true;}
          if(!set) return (double)((Dundas.Gauges.Wizard.NumericRange) objBase).StartValue;
        }
        else if(val == -15775)
        {
          if(set) {((Dundas.Gauges.Wizard.NumericRange) objBase).EndValue = (double)SerializerBase.SetValue(((Dundas.Gauges.Wizard.NumericRange) objBase).EndValue, strTagName, sr); processed=true;}
          if(!set) return (double)((Dundas.Gauges.Wizard.NumericRange) objBase).EndValue;
        }
        else if(val == -14737)
        {
          if(set) {((Dundas.Gauges.Wizard.NumericRange) objBase).DigitColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.NumericRange) objBase).DigitColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.NumericRange) objBase).DigitColor;
        }
        else if(val == -365)
        {
          if(set) {((Dundas.Gauges.Wizard.NumericRange) objBase).DecimalColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.NumericRange) objBase).DecimalColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.NumericRange) objBase).DecimalColor;
        }
        else if(val == 31078)
        {
          if(set) {((Dundas.Gauges.Wizard.NumericRange) objBase).InRangeTimeout = (double)SerializerBase.SetValue(((Dundas.Gauges.Wizard.NumericRange) objBase).InRangeTimeout, strTagName, sr); processed=true;}
          if(!set) return (double)((Dundas.Gauges.Wizard.NumericRange) objBase).InRangeTimeout;
        }
        else if(val == 21822)
        {
          if(set) {((Dundas.Gauges.Wizard.NumericRange) objBase).InRangeTimeoutType = (Dundas.Gauges.Wizard.PeriodType)SerializerBase.SetValue(((Dundas.Gauges.Wizard.NumericRange) objBase).InRangeTimeoutType, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.PeriodType)((Dundas.Gauges.Wizard.NumericRange) objBase).InRangeTimeoutType;
        }
        
      }

      // NumericIndicator is a self-contained block. It covers read-only ranges, parent, z-order,
      // tooltip, name, style, digit and decimal counts, font unit, resize mode, shadow, format and
      // display strings, sign mode, minimum, maximum, multiplier, snapping, dampening, location,
      // size, visibility, font, border, separator, back fill, digit colors, value and value
      // source, and selection. Many codes match those of GaugeBase and PointerBase, so an object
      // passing several tests gets shared codes from whichever earlier block lists them.
      if(!processed && objBase is Dundas.Gauges.Wizard.NumericIndicator)
      {
        if(val == 1513)
        {
          if(!set) return ((Dundas.Gauges.Wizard.NumericIndicator) objBase).Ranges;
        }
        else if(val == -10983)
        {
          if(set) {((Dundas.Gauges.Wizard.NumericIndicator) objBase).Parent = (string)SerializerBase.SetValue(((Dundas.Gauges.Wizard.NumericIndicator) objBase).Parent, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.NumericIndicator) objBase).Parent;
        }
        else if(val == 20977)
        {
          if(set) {((Dundas.Gauges.Wizard.NumericIndicator) objBase).ZOrder = (int)SerializerBase.SetValue(((Dundas.Gauges.Wizard.NumericIndicator) objBase).ZOrder, strTagName, sr); processed=true;}
          if(!set) return (int)((Dundas.Gauges.Wizard.NumericIndicator) objBase).ZOrder;
        }
        else if(val == -8528)
        {
          if(set) {((Dundas.Gauges.Wizard.NumericIndicator) objBase).ToolTip = (string)SerializerBase.SetValue(((Dundas.Gauges.Wizard.NumericIndicator) objBase).ToolTip, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.NumericIndicator) objBase).ToolTip;
        }
        else if(val == 21666)
        {
          if(set) {((Dundas.Gauges.Wizard.NumericIndicator) objBase).Name = (string)SerializerBase.SetValue(((Dundas.Gauges.Wizard.NumericIndicator) objBase).Name, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.NumericIndicator) objBase).Name;
        }
        else if(val == 21298)
        {
          // Style casts to NumericIndicatorStyle here, unlike the other blocks that use 21298.
          if(set) {((Dundas.Gauges.Wizard.NumericIndicator) objBase).Style = (Dundas.Gauges.Wizard.NumericIndicatorStyle)SerializerBase.SetValue(((Dundas.Gauges.Wizard.NumericIndicator) objBase).Style, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.NumericIndicatorStyle)((Dundas.Gauges.Wizard.NumericIndicator) objBase).Style;
        }
        else if(val == -10463)
        {
          // Digits (-10463) and Decimals (-6179) are ints. This method stores them as given and
          // does not compare them with each other or with the format string.
          if(set) {((Dundas.Gauges.Wizard.NumericIndicator) objBase).Digits = (int)SerializerBase.SetValue(((Dundas.Gauges.Wizard.NumericIndicator) objBase).Digits, strTagName, sr); processed=true;}
          if(!set) return (int)((Dundas.Gauges.Wizard.NumericIndicator) objBase).Digits;
        }
        else if(val == -6179)
        {
          if(set) {((Dundas.Gauges.Wizard.NumericIndicator) objBase).Decimals = (int)SerializerBase.SetValue(((Dundas.Gauges.Wizard.NumericIndicator) objBase).Decimals, strTagName, sr); processed=true;}
          if(!set) return (int)((Dundas.Gauges.Wizard.NumericIndicator) objBase).Decimals;
        }
        else if(val == 22032)
        {
          if(set) {((Dundas.Gauges.Wizard.NumericIndicator) objBase).FontUnit = (Dundas.Gauges.Wizard.FontUnit)SerializerBase.SetValue(((Dundas.Gauges.Wizard.NumericIndicator) objBase).FontUnit, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.FontUnit)((Dundas.Gauges.Wizard.NumericIndicator) objBase).FontUnit;
        }
        else if(val == -9068)
        {
          // ResizeMode (-9068) is the ResizeMode enumeration here and in StateIndicator,
          // GaugeImage and GaugeLabel.
          if(set) {((Dundas.Gauges.Wizard.NumericIndicator) objBase).ResizeMode = (Dundas.Gauges.Wizard.ResizeMode)SerializerBase.SetValue(((Dundas.Gauges.Wizard.NumericIndicator) objBase).ResizeMode, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.ResizeMode)((Dundas.Gauges.Wizard.NumericIndicator) objBase).ResizeMode;
        }
        else if(val == -9810)
        {
          if(set) {((Dundas.Gauges.Wizard.NumericIndicator) objBase).ShadowOffset = (float)SerializerBase.SetValue(((Dundas.Gauges.Wizard.NumericIndicator) objBase).ShadowOffset, strTagName, sr); processed=true;}
          if(!set) return (float)((Dundas.Gauges.Wizard.NumericIndicator) objBase).ShadowOffset;
        }
        else if(val == -14061)
        {
          if(set) {((Dundas.Gauges.Wizard.NumericIndicator) objBase).FormatString = (string)SerializerBase.SetValue(((Dundas.Gauges.Wizard.NumericIndicator) objBase).FormatString, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.NumericIndicator) objBase).FormatString;
        }
        else if(val == -24223)
        {
          if(set) {((Dundas.Gauges.Wizard.NumericIndicator) objBase).ShowDecimalPoint = (bool)SerializerBase.SetValue(((Dundas.Gauges.Wizard.NumericIndicator) objBase).ShowDecimalPoint, strTagName, sr); processed=true;}
          if(!set) return (bool)((Dundas.Gauges.Wizard.NumericIndicator) objBase).ShowDecimalPoint;
        }
        else if(val == -3845)
        {
          if(set) {((Dundas.Gauges.Wizard.NumericIndicator) objBase).ShowLeadingZeros = (bool)SerializerBase.SetValue(((Dundas.Gauges.Wizard.NumericIndicator) objBase).ShowLeadingZeros, strTagName, sr); processed=true;}
          if(!set) return (bool)((Dundas.Gauges.Wizard.NumericIndicator) objBase).ShowLeadingZeros;
        }
        else if(val == -16838)
        {
          // RefreshRate is a float here, while CalculatedValue, CalculatedValueLinear and
          // GaugeCore declare the same code as double. A boxed double would not unbox into this
          // branch.
          if(set) {((Dundas.Gauges.Wizard.NumericIndicator) objBase).RefreshRate = (float)SerializerBase.SetValue(((Dundas.Gauges.Wizard.NumericIndicator) objBase).RefreshRate, strTagName, sr); processed=true;}
          if(!set) return (float)((Dundas.Gauges.Wizard.NumericIndicator) objBase).RefreshRate;
        }
        else if(val == -7201)
        {
          // OffString and OutOfRangeString are plain strings under codes -7201 and 8200, found in
          // no other block.
          if(set) {((Dundas.Gauges.Wizard.NumericIndicator) objBase).OffString = (string)SerializerBase.SetValue(((Dundas.Gauges.Wizard.NumericIndicator) objBase).OffString, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.NumericIndicator) objBase).OffString;
        }
        else if(val == 8200)
        {
          if(set) {((Dundas.Gauges.Wizard.NumericIndicator) objBase).OutOfRangeString = (string)SerializerBase.SetValue(((Dundas.Gauges.Wizard.NumericIndicator) objBase).OutOfRangeString, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.NumericIndicator) objBase).OutOfRangeString;
        }
        else if(val == 19861)
        {
          // ShowSign (19861) is an enumeration of the same name, used only in this block.
          if(set) {((Dundas.Gauges.Wizard.NumericIndicator) objBase).ShowSign = (Dundas.Gauges.Wizard.ShowSign)SerializerBase.SetValue(((Dundas.Gauges.Wizard.NumericIndicator) objBase).ShowSign, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.ShowSign)((Dundas.Gauges.Wizard.NumericIndicator) objBase).ShowSign;
        }
        else if(val == 32339)
        {
          if(set) {((Dundas.Gauges.Wizard.NumericIndicator) objBase).Minimum = (double)SerializerBase.SetValue(((Dundas.Gauges.Wizard.NumericIndicator) objBase).Minimum, strTagName, sr); processed=true;}
          if(!set) return (double)((Dundas.Gauges.Wizard.NumericIndicator) objBase).Minimum;
        }
        else if(val == -4275)
        {
          if(set) {((Dundas.Gauges.Wizard.NumericIndicator) objBase).Maximum = (double)SerializerBase.SetValue(((Dundas.Gauges.Wizard.NumericIndicator) objBase).Maximum, strTagName, sr); processed=true;}
          if(!set) return (double)((Dundas.Gauges.Wizard.NumericIndicator) objBase).Maximum;
        }
        else if(val == 21166)
        {
          if(set) {((Dundas.Gauges.Wizard.NumericIndicator) objBase).Multiplier = (double)SerializerBase.SetValue(((Dundas.Gauges.Wizard.NumericIndicator) objBase).Multiplier, strTagName, sr); processed=true;}
          if(!set) return (double)((Dundas.Gauges.Wizard.NumericIndicator) objBase).Multiplier;
        }
        else if(val == -9124)
        {
          if(set) {((Dundas.Gauges.Wizard.NumericIndicator) objBase).SnappingEnabled = (bool)SerializerBase.SetValue(((Dundas.Gauges.Wizard.NumericIndicator) objBase).SnappingEnabled, strTagName, sr); processed=true;}
          if(!set) return (bool)((Dundas.Gauges.Wizard.NumericIndicator) objBase).SnappingEnabled;
        }
        else if(val == 18118)
        {
          if(set) {((Dundas.Gauges.Wizard.NumericIndicator) objBase).SnappingInterval = (double)SerializerBase.SetValue(((Dundas.Gauges.Wizard.NumericIndicator) objBase).SnappingInterval, strTagName, sr); processed=true;}
          if(!set) return (double)((Dundas.Gauges.Wizard.NumericIndicator) objBase).SnappingInterval;
        }
        else if(val == 25587)
        {
          if(set) {((Dundas.Gauges.Wizard.NumericIndicator) objBase).DampeningEnabled = (bool)SerializerBase.SetValue(((Dundas.Gauges.Wizard.NumericIndicator) objBase).DampeningEnabled, strTagName, sr); processed=true;}
          if(!set) return (bool)((Dundas.Gauges.Wizard.NumericIndicator) objBase).DampeningEnabled;
        }
        else if(val == -16073)
        {
          if(set) {((Dundas.Gauges.Wizard.NumericIndicator) objBase).DampeningSweepTime = (double)SerializerBase.SetValue(((Dundas.Gauges.Wizard.NumericIndicator) objBase).DampeningSweepTime, strTagName, sr); processed=true;}
          if(!set) return (double)((Dundas.Gauges.Wizard.NumericIndicator) objBase).DampeningSweepTime;
        }
        else if(val == -12136)
        {
          if(set) {((Dundas.Gauges.Wizard.NumericIndicator) objBase).Location = (Dundas.Gauges.Wizard.GaugeLocation)SerializerBase.SetValue(((Dundas.Gauges.Wizard.NumericIndicator) objBase).Location, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.NumericIndicator) objBase).Location;
        }
        else if(val == -23200)
        {
          if(set) {((Dundas.Gauges.Wizard.NumericIndicator) objBase).Size = (Dundas.Gauges.Wizard.GaugeSize)SerializerBase.SetValue(((Dundas.Gauges.Wizard.NumericIndicator) objBase).Size, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.NumericIndicator) objBase).Size;
        }
        else if(val == 28075)
        {
          if(set) {((Dundas.Gauges.Wizard.NumericIndicator) objBase).Visible = (bool)SerializerBase.SetValue(((Dundas.Gauges.Wizard.NumericIndicator) objBase).Visible, strTagName, sr); processed=true;}
          if(!set) return (bool)((Dundas.Gauges.Wizard.NumericIndicator) objBase).Visible;
        }
        else if(val == 11350)
        {
          if(set) {((Dundas.Gauges.Wizard.NumericIndicator) objBase).Font = (System.Drawing.Font)SerializerBase.SetValue(((Dundas.Gauges.Wizard.NumericIndicator) objBase).Font, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.NumericIndicator) objBase).Font;
        }
        else if(val == -9324)
        {
          if(set) {((Dundas.Gauges.Wizard.NumericIndicator) objBase).BorderColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.NumericIndicator) objBase).BorderColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.NumericIndicator) objBase).BorderColor;
        }
        else if(val == -11234)
        {
          if(set) {((Dundas.Gauges.Wizard.NumericIndicator) objBase).BorderStyle = (Dundas.Gauges.Wizard.GaugeDashStyle)SerializerBase.SetValue(((Dundas.Gauges.Wizard.NumericIndicator) objBase).BorderStyle, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.GaugeDashStyle)((Dundas.Gauges.Wizard.NumericIndicator) objBase).BorderStyle;
        }
        else if(val == -21969)
        {
          if(set) {((Dundas.Gauges.Wizard.NumericIndicator) objBase).BorderWidth = (int)SerializerBase.SetValue(((Dundas.Gauges.Wizard.NumericIndicator) objBase).BorderWidth, strTagName, sr); processed=true;}
          if(!set) return (int)((Dundas.Gauges.Wizard.NumericIndicator) objBase).BorderWidth;
        }
        else if(val == 32677)
        {
          // SeparatorColor (32677) is a Color and SeparatorWidth (286) a float; both exist only
          // here.
          if(set) {((Dundas.Gauges.Wizard.NumericIndicator) objBase).SeparatorColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.NumericIndicator) objBase).SeparatorColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.NumericIndicator) objBase).SeparatorColor;
        }
        else if(val == 286)
        {
          if(set) {((Dundas.Gauges.Wizard.NumericIndicator) objBase).SeparatorWidth = (float)SerializerBase.SetValue(((Dundas.Gauges.Wizard.NumericIndicator) objBase).SeparatorWidth, strTagName, sr); processed=true;}
          if(!set) return (float)((Dundas.Gauges.Wizard.NumericIndicator) objBase).SeparatorWidth;
        }
        else if(val == 10803)
        {
          if(set) {((Dundas.Gauges.Wizard.NumericIndicator) objBase).BackColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.NumericIndicator) objBase).BackColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.NumericIndicator) objBase).BackColor;
        }
        else if(val == -1520)
        {
          if(set) {((Dundas.Gauges.Wizard.NumericIndicator) objBase).BackGradientType = (Dundas.Gauges.Wizard.GradientType)SerializerBase.SetValue(((Dundas.Gauges.Wizard.NumericIndicator) objBase).BackGradientType, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.GradientType)((Dundas.Gauges.Wizard.NumericIndicator) objBase).BackGradientType;
        }
        else if(val == 11770)
        {
          if(set) {((Dundas.Gauges.Wizard.NumericIndicator) objBase).BackGradientEndColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.NumericIndicator) objBase).BackGradientEndColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.NumericIndicator) objBase).BackGradientEndColor;
        }
        else if(val == 32495)
        {
          if(set) {((Dundas.Gauges.Wizard.NumericIndicator) objBase).BackHatchStyle = (Dundas.Gauges.Wizard.GaugeHatchStyle)SerializerBase.SetValue(((Dundas.Gauges.Wizard.NumericIndicator) objBase).BackHatchStyle, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.GaugeHatchStyle)((Dundas.Gauges.Wizard.NumericIndicator) objBase).BackHatchStyle;
        }
        else if(val == -14737)
        {
          if(set) {((Dundas.Gauges.Wizard.NumericIndicator) objBase).DigitColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.NumericIndicator) objBase).DigitColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.NumericIndicator) objBase).DigitColor;
        }
        else if(val == -365)
        {
          if(set) {((Dundas.Gauges.Wizard.NumericIndicator) objBase).DecimalColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.NumericIndicator) objBase).DecimalColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.NumericIndicator) objBase).DecimalColor;
        }
        else if(val == -21259)
        {
          // LedDimColor (-21259) is a Color found only in this block.
          if(set) {((Dundas.Gauges.Wizard.NumericIndicator) objBase).LedDimColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.NumericIndicator) objBase).LedDimColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.NumericIndicator) objBase).LedDimColor;
        }
        else if(val == -5458)
        {
          if(set) {((Dundas.Gauges.Wizard.NumericIndicator) objBase).Value = (double)SerializerBase.SetValue(((Dundas.Gauges.Wizard.NumericIndicator) objBase).Value, strTagName, sr); processed=true;}
          if(!set) return (double)((Dundas.Gauges.Wizard.NumericIndicator) objBase).Value;
        }
        else if(val == -15597)
        {
          if(set) {((Dundas.Gauges.Wizard.NumericIndicator) objBase).ValueSource = (string)SerializerBase.SetValue(((Dundas.Gauges.Wizard.NumericIndicator) objBase).ValueSource, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.NumericIndicator) objBase).ValueSource;
        }
        else if(val == 25388)
        {
          if(set) {((Dundas.Gauges.Wizard.NumericIndicator) objBase).Selected = (bool)SerializerBase.SetValue(((Dundas.Gauges.Wizard.NumericIndicator) objBase).Selected, strTagName, sr); processed=true;}
          if(!set) return (bool)((Dundas.Gauges.Wizard.NumericIndicator) objBase).Selected;
        }
        
      }

      // State holds name, start and end values, a trigger delay with its PeriodType unit, font,
      // border, fill, text and image. States are created by the index overload's StateCollection
      // branch and reached through StateIndicator's read-only States collection.
      if(!processed && objBase is Dundas.Gauges.Wizard.State)
      {
        if(val == 21666)
        {
          if(set) {((Dundas.Gauges.Wizard.State) objBase).Name = (string)SerializerBase.SetValue(((Dundas.Gauges.Wizard.State) objBase).Name, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.State) objBase).Name;
        }
        else if(val == -3314)
        {
          if(set) {((Dundas.Gauges.Wizard.State) objBase).StartValue = (double)SerializerBase.SetValue(((Dundas.Gauges.Wizard.State) objBase).StartValue, strTagName, sr); processed=true;}
          if(!set) return (double)((Dundas.Gauges.Wizard.State) objBase).StartValue;
        }
        else if(val == -15775)
        {
          if(set) {((Dundas.Gauges.Wizard.State) objBase).EndValue = (double)SerializerBase.SetValue(((Dundas.Gauges.Wizard.State) objBase).EndValue, strTagName, sr); processed=true;}
          if(!set) return (double)((Dundas.Gauges.Wizard.State) objBase).EndValue;
        }
        else if(val == 21000)
        {
          // TriggerDelay (21000) and TriggerDelayType (-16816) appear only in this block.
          if(set) {((Dundas.Gauges.Wizard.State) objBase).TriggerDelay = (double)SerializerBase.SetValue(((Dundas.Gauges.Wizard.State) objBase).TriggerDelay, strTagName, sr); processed=true;}
          if(!set) return (double)((Dundas.Gauges.Wizard.State) objBase).TriggerDelay;
        }
        else if(val == -16816)
        {
          if(set) {((Dundas.Gauges.Wizard.State) objBase).TriggerDelayType = (Dundas.Gauges.Wizard.PeriodType)SerializerBase.SetValue(((Dundas.Gauges.Wizard.State) objBase).TriggerDelayType, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.PeriodType)((Dundas.Gauges.Wizard.State) objBase).TriggerDelayType;
        }
        else if(val == 11350)
        {
          if(set) {((Dundas.Gauges.Wizard.State) objBase).Font = (System.Drawing.Font)SerializerBase.SetValue(((Dundas.Gauges.Wizard.State) objBase).Font, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.State) objBase).Font;
        }
        else if(val == -9324)
        {
          if(set) {((Dundas.Gauges.Wizard.State) objBase).BorderColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.State) objBase).BorderColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.State) objBase).BorderColor;
        }
        else if(val == -11234)
        {
          if(set) {((Dundas.Gauges.Wizard.State) objBase).BorderStyle = (Dundas.Gauges.Wizard.GaugeDashStyle)SerializerBase.SetValue(((Dundas.Gauges.Wizard.State) objBase).BorderStyle, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.GaugeDashStyle)((Dundas.Gauges.Wizard.State) objBase).BorderStyle;
        }
        else if(val == -21969)
        {
          if(set) {((Dundas.Gauges.Wizard.State) objBase).BorderWidth = (int)SerializerBase.SetValue(((Dundas.Gauges.Wizard.State) objBase).BorderWidth, strTagName, sr); processed=true;}
          if(!set) return (int)((Dundas.Gauges.Wizard.State) objBase).BorderWidth;
        }
        else if(val == 15703)
        {
          if(set) {((Dundas.Gauges.Wizard.State) objBase).FillColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.State) objBase).FillColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.State) objBase).FillColor;
        }
        else if(val == 30516)
        {
          if(set) {((Dundas.Gauges.Wizard.State) objBase).FillGradientType = (Dundas.Gauges.Wizard.GradientType)SerializerBase.SetValue(((Dundas.Gauges.Wizard.State) objBase).FillGradientType, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.GradientType)((Dundas.Gauges.Wizard.State) objBase).FillGradientType;
        }
        else if(val == 11038)
        {
          if(set) {((Dundas.Gauges.Wizard.State) objBase).FillGradientEndColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.State) objBase).FillGradientEndColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.State) objBase).FillGradientEndColor;
        }
        else if(val == -2933)
        {
          if(set) {((Dundas.Gauges.Wizard.State) objBase).FillHatchStyle = (Dundas.Gauges.Wizard.GaugeHatchStyle)SerializerBase.SetValue(((Dundas.Gauges.Wizard.State) objBase).FillHatchStyle, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.GaugeHatchStyle)((Dundas.Gauges.Wizard.State) objBase).FillHatchStyle;
        }
        else if(val == -12200)
        {
          if(set) {((Dundas.Gauges.Wizard.State) objBase).Text = (string)SerializerBase.SetValue(((Dundas.Gauges.Wizard.State) objBase).Text, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.State) objBase).Text;
        }
        else if(val == -24478)
        {
          if(set) {((Dundas.Gauges.Wizard.State) objBase).Image = (string)SerializerBase.SetValue(((Dundas.Gauges.Wizard.State) objBase).Image, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.State) objBase).Image;
        }
        else if(val == 17445)
        {
          if(set) {((Dundas.Gauges.Wizard.State) objBase).ImageTransColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.State) objBase).ImageTransColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.State) objBase).ImageTransColor;
        }
        
      }

      // Range supplies only the in-range timeout and its unit. An object that passes this test and
      // also an earlier RangeBase or NumericRange test with those codes was already handled there.
      if(!processed && objBase is Dundas.Gauges.Wizard.Range)
      {
        if(val == 31078)
        {
          if(set) {((Dundas.Gauges.Wizard.Range) objBase).InRangeTimeout = (double)SerializerBase.SetValue(((Dundas.Gauges.Wizard.Range) objBase).InRangeTimeout, strTagName, sr); processed=true;}
          if(!set) return (double)((Dundas.Gauges.Wizard.Range) objBase).InRangeTimeout;
        }
        else if(val == 21822)
        {
          if(set) {((Dundas.Gauges.Wizard.Range) objBase).InRangeTimeoutType = (Dundas.Gauges.Wizard.PeriodType)SerializerBase.SetValue(((Dundas.Gauges.Wizard.Range) objBase).InRangeTimeoutType, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.PeriodType)((Dundas.Gauges.Wizard.Range) objBase).InRangeTimeoutType;
        }
        
      }

      // StateIndicator covers read-only States, parent, z-order, tooltip, name, style, location,
      // size, visibility, font, border, fill, value and source, text, image with transparent
      // color, shadow, angle, resize mode, image transparency, font unit and selection.
      if(!processed && objBase is Dundas.Gauges.Wizard.StateIndicator)
      {
        // States can only be read; setting -2527 leaves processed false and, failing any later
        // match, reaches the throw at the end.
        if(val == -2527)
        {
          if(!set) return ((Dundas.Gauges.Wizard.StateIndicator) objBase).States;
        }
        else if(val == -10983)
        {
          if(set) {((Dundas.Gauges.Wizard.StateIndicator) objBase).Parent = (string)SerializerBase.SetValue(((Dundas.Gauges.Wizard.StateIndicator) objBase).Parent, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.StateIndicator) objBase).Parent;
        }
        else if(val == 20977)
        {
          if(set) {((Dundas.Gauges.Wizard.StateIndicator) objBase).ZOrder = (int)SerializerBase.SetValue(((Dundas.Gauges.Wizard.StateIndicator) objBase).ZOrder, strTagName, sr); processed=true;}
          if(!set) return (int)((Dundas.Gauges.Wizard.StateIndicator) objBase).ZOrder;
        }
        else if(val == -8528)
        {
          if(set) {((Dundas.Gauges.Wizard.StateIndicator) objBase).ToolTip = (string)SerializerBase.SetValue(((Dundas.Gauges.Wizard.StateIndicator) objBase).ToolTip, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.StateIndicator) objBase).ToolTip;
        }
        else if(val == 21666)
        {
          if(set) {((Dundas.Gauges.Wizard.StateIndicator) objBase).Name = (string)SerializerBase.SetValue(((Dundas.Gauges.Wizard.StateIndicator) objBase).Name, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.StateIndicator) objBase).Name;
        }
        else if(val == 21298)
        {
          // Style casts to StateIndicatorStyle here.
          if(set) {((Dundas.Gauges.Wizard.StateIndicator) objBase).Style = (Dundas.Gauges.Wizard.StateIndicatorStyle)SerializerBase.SetValue(((Dundas.Gauges.Wizard.StateIndicator) objBase).Style, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.StateIndicatorStyle)((Dundas.Gauges.Wizard.StateIndicator) objBase).Style;
        }
        else if(val == -12136)
        {
          if(set) {((Dundas.Gauges.Wizard.StateIndicator) objBase).Location = (Dundas.Gauges.Wizard.GaugeLocation)SerializerBase.SetValue(((Dundas.Gauges.Wizard.StateIndicator) objBase).Location, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.StateIndicator) objBase).Location;
        }
        else if(val == -23200)
        {
          if(set) {((Dundas.Gauges.Wizard.StateIndicator) objBase).Size = (Dundas.Gauges.Wizard.GaugeSize)SerializerBase.SetValue(((Dundas.Gauges.Wizard.StateIndicator) objBase).Size, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.StateIndicator) objBase).Size;
        }
        else if(val == 28075)
        {
          if(set) {((Dundas.Gauges.Wizard.StateIndicator) objBase).Visible = (bool)SerializerBase.SetValue(((Dundas.Gauges.Wizard.StateIndicator) objBase).Visible, strTagName, sr); processed=true;}
          if(!set) return (bool)((Dundas.Gauges.Wizard.StateIndicator) objBase).Visible;
        }
        else if(val == 11350)
        {
          if(set) {((Dundas.Gauges.Wizard.StateIndicator) objBase).Font = (System.Drawing.Font)SerializerBase.SetValue(((Dundas.Gauges.Wizard.StateIndicator) objBase).Font, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.StateIndicator) objBase).Font;
        }
        else if(val == -9324)
        {
          if(set) {((Dundas.Gauges.Wizard.StateIndicator) objBase).BorderColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.StateIndicator) objBase).BorderColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.StateIndicator) objBase).BorderColor;
        }
        else if(val == -11234)
        {
          if(set) {((Dundas.Gauges.Wizard.StateIndicator) objBase).BorderStyle = (Dundas.Gauges.Wizard.GaugeDashStyle)SerializerBase.SetValue(((Dundas.Gauges.Wizard.StateIndicator) objBase).BorderStyle, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.GaugeDashStyle)((Dundas.Gauges.Wizard.StateIndicator) objBase).BorderStyle;
        }
        else if(val == -21969)
        {
          if(set) {((Dundas.Gauges.Wizard.StateIndicator) objBase).BorderWidth = (int)SerializerBase.SetValue(((Dundas.Gauges.Wizard.StateIndicator) objBase).BorderWidth, strTagName, sr); processed=true;}
          if(!set) return (int)((Dundas.Gauges.Wizard.StateIndicator) objBase).BorderWidth;
        }
        else if(val == 15703)
        {
          if(set) {((Dundas.Gauges.Wizard.StateIndicator) objBase).FillColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.StateIndicator) objBase).FillColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.StateIndicator) objBase).FillColor;
        }
        else if(val == 30516)
        {
          if(set) {((Dundas.Gauges.Wizard.StateIndicator) objBase).FillGradientType = (Dundas.Gauges.Wizard.GradientType)SerializerBase.SetValue(((Dundas.Gauges.Wizard.StateIndicator) objBase).FillGradientType, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.GradientType)((Dundas.Gauges.Wizard.StateIndicator) objBase).FillGradientType;
        }
        else if(val == 11038)
        {
          if(set) {((Dundas.Gauges.Wizard.StateIndicator) objBase).FillGradientEndColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.StateIndicator) objBase).FillGradientEndColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.StateIndicator) objBase).FillGradientEndColor;
        }
        else if(val == -2933)
        {
          if(set) {((Dundas.Gauges.Wizard.StateIndicator) objBase).FillHatchStyle = (Dundas.Gauges.Wizard.GaugeHatchStyle)SerializerBase.SetValue(((Dundas.Gauges.Wizard.StateIndicator) objBase).FillHatchStyle, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.GaugeHatchStyle)((Dundas.Gauges.Wizard.StateIndicator) objBase).FillHatchStyle;
        }
        else if(val == -5458)
        {
          if(set) {((Dundas.Gauges.Wizard.StateIndicator) objBase).Value = (double)SerializerBase.SetValue(((Dundas.Gauges.Wizard.StateIndicator) objBase).Value, strTagName, sr); processed=true;}
          if(!set) return (double)((Dundas.Gauges.Wizard.StateIndicator) objBase).Value;
        }
        else if(val == -15597)
        {
          if(set) {((Dundas.Gauges.Wizard.StateIndicator) objBase).ValueSource = (string)SerializerBase.SetValue(((Dundas.Gauges.Wizard.StateIndicator) objBase).ValueSource, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.StateIndicator) objBase).ValueSource;
        }
        else if(val == -12200)
        {
          if(set) {((Dundas.Gauges.Wizard.StateIndicator) objBase).Text = (string)SerializerBase.SetValue(((Dundas.Gauges.Wizard.StateIndicator) objBase).Text, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.StateIndicator) objBase).Text;
        }
        else if(val == -24478)
        {
          if(set) {((Dundas.Gauges.Wizard.StateIndicator) objBase).Image = (string)SerializerBase.SetValue(((Dundas.Gauges.Wizard.StateIndicator) objBase).Image, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.StateIndicator) objBase).Image;
        }
        else if(val == 17445)
        {
          if(set) {((Dundas.Gauges.Wizard.StateIndicator) objBase).ImageTransColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.StateIndicator) objBase).ImageTransColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.StateIndicator) objBase).ImageTransColor;
        }
        else if(val == -9810)
        {
          if(set) {((Dundas.Gauges.Wizard.StateIndicator) objBase).ShadowOffset = (float)SerializerBase.SetValue(((Dundas.Gauges.Wizard.StateIndicator) objBase).ShadowOffset, strTagName, sr); processed=true;}
          if(!set) return (float)((Dundas.Gauges.Wizard.StateIndicator) objBase).ShadowOffset;
        }
        else if(val == 11492)
        {
          // Angle (11492) is a float here and in GaugeImage and GaugeLabel.
          if(set) {((Dundas.Gauges.Wizard.StateIndicator) objBase).Angle = (float)SerializerBase.SetValue(((Dundas.Gauges.Wizard.StateIndicator) objBase).Angle, strTagName, sr); processed=true;}
          if(!set) return (float)((Dundas.Gauges.Wizard.StateIndicator) objBase).Angle;
        }
        else if(val == -9068)
        {
          if(set) {((Dundas.Gauges.Wizard.StateIndicator) objBase).ResizeMode = (Dundas.Gauges.Wizard.ResizeMode)SerializerBase.SetValue(((Dundas.Gauges.Wizard.StateIndicator) objBase).ResizeMode, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.ResizeMode)((Dundas.Gauges.Wizard.StateIndicator) objBase).ResizeMode;
        }
        else if(val == 1418)
        {
          // ImageTransparency (1418) is a float found only here. GaugeImage uses a different code,
          // -10643, for its Transparency.
          if(set) {((Dundas.Gauges.Wizard.StateIndicator) objBase).ImageTransparency = (System.Single)SerializerBase.SetValue(((Dundas.Gauges.Wizard.StateIndicator) objBase).ImageTransparency, strTagName, sr); processed=true;}
          if(!set) return (System.Single)((Dundas.Gauges.Wizard.StateIndicator) objBase).ImageTransparency;
        }
        else if(val == 22032)
        {
          if(set) {((Dundas.Gauges.Wizard.StateIndicator) objBase).FontUnit = (Dundas.Gauges.Wizard.FontUnit)SerializerBase.SetValue(((Dundas.Gauges.Wizard.StateIndicator) objBase).FontUnit, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.FontUnit)((Dundas.Gauges.Wizard.StateIndicator) objBase).FontUnit;
        }
        else if(val == 25388)
        {
          if(set) {((Dundas.Gauges.Wizard.StateIndicator) objBase).Selected = (bool)SerializerBase.SetValue(((Dundas.Gauges.Wizard.StateIndicator) objBase).Selected, strTagName, sr); processed=true;}
          if(!set) return (bool)((Dundas.Gauges.Wizard.StateIndicator) objBase).Selected;
        }
        
      }

      // GaugeImage holds parent, z-order, tooltip, name, location, size, visibility, resize mode,
      // an image string with transparent color, shadow, angle, transparency and selection.
      if(!processed && objBase is Dundas.Gauges.Wizard.GaugeImage)
      {
        if(val == -10983)
        {
          if(set) {((Dundas.Gauges.Wizard.GaugeImage) objBase).Parent = (string)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeImage) objBase).Parent, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.GaugeImage) objBase).Parent;
        }
        else if(val == 20977)
        {
          if(set) {((Dundas.Gauges.Wizard.GaugeImage) objBase).ZOrder = (int)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeImage) objBase).ZOrder, strTagName, sr); processed=true;}
          if(!set) return (int)((Dundas.Gauges.Wizard.GaugeImage) objBase).ZOrder;
        }
        else if(val == -8528)
        {
          if(set) {((Dundas.Gauges.Wizard.GaugeImage) objBase).ToolTip = (string)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeImage) objBase).ToolTip, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.GaugeImage) objBase).ToolTip;
        }
        else if(val == 21666)
        {
          if(set) {((Dundas.Gauges.Wizard.GaugeImage) objBase).Name = (string)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeImage) objBase).Name, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.GaugeImage) objBase).Name;
        }
        else if(val == -12136)
        {
          if(set) {((Dundas.Gauges.Wizard.GaugeImage) objBase).Location = (Dundas.Gauges.Wizard.GaugeLocation)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeImage) objBase).Location, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.GaugeImage) objBase).Location;
        }
        else if(val == -23200)
        {
          if(set) {((Dundas.Gauges.Wizard.GaugeImage) objBase).Size = (Dundas.Gauges.Wizard.GaugeSize)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeImage) objBase).Size, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.GaugeImage) objBase).Size;
        }
        else if(val == 28075)
        {
          if(set) {((Dundas.Gauges.Wizard.GaugeImage) objBase).Visible = (bool)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeImage) objBase).Visible, strTagName, sr); processed=true;}
          if(!set) return (bool)((Dundas.Gauges.Wizard.GaugeImage) objBase).Visible;
        }
        else if(val == -9068)
        {
          if(set) {((Dundas.Gauges.Wizard.GaugeImage) objBase).ResizeMode = (Dundas.Gauges.Wizard.ResizeMode)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeImage) objBase).ResizeMode, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.ResizeMode)((Dundas.Gauges.Wizard.GaugeImage) objBase).ResizeMode;
        }
        else if(val == -24478)
        {
          if(set) {((Dundas.Gauges.Wizard.GaugeImage) objBase).Image = (string)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeImage) objBase).Image, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.GaugeImage) objBase).Image;
        }
        else if(val == 17445)
        {
          if(set) {((Dundas.Gauges.Wizard.GaugeImage) objBase).ImageTransColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeImage) objBase).ImageTransColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.GaugeImage) objBase).ImageTransColor;
        }
        else if(val == -9810)
        {
          if(set) {((Dundas.Gauges.Wizard.GaugeImage) objBase).ShadowOffset = (float)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeImage) objBase).ShadowOffset, strTagName, sr); processed=true;}
          if(!set) return (float)((Dundas.Gauges.Wizard.GaugeImage) objBase).ShadowOffset;
        }
        else if(val == 11492)
        {
          if(set) {((Dundas.Gauges.Wizard.GaugeImage) objBase).Angle = (float)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeImage) objBase).Angle, strTagName, sr); processed=true;}
          if(!set) return (float)((Dundas.Gauges.Wizard.GaugeImage) objBase).Angle;
        }
        else if(val == -10643)
        {
          // Transparency (-10643) is a float found only in this block.
          if(set) {((Dundas.Gauges.Wizard.GaugeImage) objBase).Transparency = (float)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeImage) objBase).Transparency, strTagName, sr); processed=true;}
          if(!set) return (float)((Dundas.Gauges.Wizard.GaugeImage) objBase).Transparency;
        }
        else if(val == 25388)
        {
          if(set) {((Dundas.Gauges.Wizard.GaugeImage) objBase).Selected = (bool)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeImage) objBase).Selected, strTagName, sr); processed=true;}
          if(!set) return (bool)((Dundas.Gauges.Wizard.GaugeImage) objBase).Selected;
        }
        
      }

      // GaugeLabel holds parent, z-order, tooltip, name, location, size, text alignment,
      // visibility, font, resize mode, font unit, border, back color and fill, text color, text,
      // two shadow offsets, angle and selection.
      if(!processed && objBase is Dundas.Gauges.Wizard.GaugeLabel)
      {
        if(val == -10983)
        {
          if(set) {((Dundas.Gauges.Wizard.GaugeLabel) objBase).Parent = (string)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeLabel) objBase).Parent, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.GaugeLabel) objBase).Parent;
        }
        else if(val == 20977)
        {
          if(set) {((Dundas.Gauges.Wizard.GaugeLabel) objBase).ZOrder = (int)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeLabel) objBase).ZOrder, strTagName, sr); processed=true;}
          if(!set) return (int)((Dundas.Gauges.Wizard.GaugeLabel) objBase).ZOrder;
        }
        else if(val == -8528)
        {
          if(set) {((Dundas.Gauges.Wizard.GaugeLabel) objBase).ToolTip = (string)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeLabel) objBase).ToolTip, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.GaugeLabel) objBase).ToolTip;
        }
        else if(val == 21666)
        {
          if(set) {((Dundas.Gauges.Wizard.GaugeLabel) objBase).Name = (string)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeLabel) objBase).Name, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.GaugeLabel) objBase).Name;
        }
        else if(val == -12136)
        {
          if(set) {((Dundas.Gauges.Wizard.GaugeLabel) objBase).Location = (Dundas.Gauges.Wizard.GaugeLocation)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeLabel) objBase).Location, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.GaugeLabel) objBase).Location;
        }
        else if(val == -23200)
        {
          if(set) {((Dundas.Gauges.Wizard.GaugeLabel) objBase).Size = (Dundas.Gauges.Wizard.GaugeSize)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeLabel) objBase).Size, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.GaugeLabel) objBase).Size;
        }
        else if(val == 18247)
        {
          // TextAlignment is a System.Drawing.ContentAlignment value; code 18247 is used only
          // here.
          if(set) {((Dundas.Gauges.Wizard.GaugeLabel) objBase).TextAlignment = (System.Drawing.ContentAlignment)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeLabel) objBase).TextAlignment, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.ContentAlignment)((Dundas.Gauges.Wizard.GaugeLabel) objBase).TextAlignment;
        }
        else if(val == 28075)
        {
          if(set) {((Dundas.Gauges.Wizard.GaugeLabel) objBase).Visible = (bool)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeLabel) objBase).Visible, strTagName, sr); processed=true;}
          if(!set) return (bool)((Dundas.Gauges.Wizard.GaugeLabel) objBase).Visible;
        }
        else if(val == 11350)
        {
          if(set) {((Dundas.Gauges.Wizard.GaugeLabel) objBase).Font = (System.Drawing.Font)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeLabel) objBase).Font, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.GaugeLabel) objBase).Font;
        }
        else if(val == -9068)
        {
          if(set) {((Dundas.Gauges.Wizard.GaugeLabel) objBase).ResizeMode = (Dundas.Gauges.Wizard.ResizeMode)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeLabel) objBase).ResizeMode, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.ResizeMode)((Dundas.Gauges.Wizard.GaugeLabel) objBase).ResizeMode;
        }
        else if(val == 22032)
        {
          if(set) {((Dundas.Gauges.Wizard.GaugeLabel) objBase).FontUnit = (Dundas.Gauges.Wizard.FontUnit)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeLabel) objBase).FontUnit, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.FontUnit)((Dundas.Gauges.Wizard.GaugeLabel) objBase).FontUnit;
        }
        else if(val == -9324)
        {
          if(set) {((Dundas.Gauges.Wizard.GaugeLabel) objBase).BorderColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeLabel) objBase).BorderColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.GaugeLabel) objBase).BorderColor;
        }
        else if(val == -11234)
        {
          if(set) {((Dundas.Gauges.Wizard.GaugeLabel) objBase).BorderStyle = (Dundas.Gauges.Wizard.GaugeDashStyle)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeLabel) objBase).BorderStyle, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.GaugeDashStyle)((Dundas.Gauges.Wizard.GaugeLabel) objBase).BorderStyle;
        }
        else if(val == -21969)
        {
          if(set) {((Dundas.Gauges.Wizard.GaugeLabel) objBase).BorderWidth = (int)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeLabel) objBase).BorderWidth, strTagName, sr); processed=true;}
          if(!set) return (int)((Dundas.Gauges.Wizard.GaugeLabel) objBase).BorderWidth;
        }
        else if(val == 10803)
        {
          if(set) {((Dundas.Gauges.Wizard.GaugeLabel) objBase).BackColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeLabel) objBase).BackColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.GaugeLabel) objBase).BackColor;
        }
        else if(val == 6853)
        {
          if(set) {((Dundas.Gauges.Wizard.GaugeLabel) objBase).TextColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeLabel) objBase).TextColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.GaugeLabel) objBase).TextColor;
        }
        else if(val == -1520)
        {
          if(set) {((Dundas.Gauges.Wizard.GaugeLabel) objBase).BackGradientType = (Dundas.Gauges.Wizard.GradientType)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeLabel) objBase).BackGradientType, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.GradientType)((Dundas.Gauges.Wizard.GaugeLabel) objBase).BackGradientType;
        }
        else if(val == 11770)
        {
          if(set) {((Dundas.Gauges.Wizard.GaugeLabel) objBase).BackGradientEndColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeLabel) objBase).BackGradientEndColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.GaugeLabel) objBase).BackGradientEndColor;
        }
        else if(val == 32495)
        {
          if(set) {((Dundas.Gauges.Wizard.GaugeLabel) objBase).BackHatchStyle = (Dundas.Gauges.Wizard.GaugeHatchStyle)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeLabel) objBase).BackHatchStyle, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.GaugeHatchStyle)((Dundas.Gauges.Wizard.GaugeLabel) objBase).BackHatchStyle;
        }
        else if(val == -12200)
        {
          if(set) {((Dundas.Gauges.Wizard.GaugeLabel) objBase).Text = (string)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeLabel) objBase).Text, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.GaugeLabel) objBase).Text;
        }
        else if(val == -5179)
        {
          // BackShadowOffset (-5179) and TextShadowOffset (-15949) are ints, unlike the float
          // ShadowOffset (-9810) used by other blocks.
          if(set) {((Dundas.Gauges.Wizard.GaugeLabel) objBase).BackShadowOffset = (int)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeLabel) objBase).BackShadowOffset, strTagName, sr); processed=true;}
          if(!set) return (int)((Dundas.Gauges.Wizard.GaugeLabel) objBase).BackShadowOffset;
        }
        else if(val == -15949)
        {
          if(set) {((Dundas.Gauges.Wizard.GaugeLabel) objBase).TextShadowOffset = (int)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeLabel) objBase).TextShadowOffset, strTagName, sr); processed=true;}
          if(!set) return (int)((Dundas.Gauges.Wizard.GaugeLabel) objBase).TextShadowOffset;
        }
        else if(val == 11492)
        {
          if(set) {((Dundas.Gauges.Wizard.GaugeLabel) objBase).Angle = (float)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeLabel) objBase).Angle, strTagName, sr); processed=true;}
          if(!set) return (float)((Dundas.Gauges.Wizard.GaugeLabel) objBase).Angle;
        }
        else if(val == 25388)
        {
          if(set) {((Dundas.Gauges.Wizard.GaugeLabel) objBase).Selected = (bool)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeLabel) objBase).Selected, strTagName, sr); processed=true;}
          if(!set) return (bool)((Dundas.Gauges.Wizard.GaugeLabel) objBase).Selected;
        }
        
      }

      // GaugeCore is the root container. It has eight read-only collections: values, named images,
      // circular and linear gauges, numeric and state indicators, images and labels. These are
      // followed by settable layout, refresh, back frame, top image, anti-aliasing, shadow, color,
      // direction, size, build and control-type strings, and selection colors. GetObjectValue
      // returns the eight collections and the BackFrame for the same codes.
      if(!processed && objBase is Dundas.Gauges.Wizard.GaugeCore)
      {
        // Each of these eight codes has only a read branch, so in set mode they leave processed
        // false and end at the throw below.
        if(val == 16445)
        {
          if(!set) return ((Dundas.Gauges.Wizard.GaugeCore) objBase).Values;
        }
        else if(val == 9362)
        {
          if(!set) return ((Dundas.Gauges.Wizard.GaugeCore) objBase).NamedImages;
        }
        else if(val == 12118)
        {
          if(!set) return ((Dundas.Gauges.Wizard.GaugeCore) objBase).CircularGauges;
        }
        else if(val == 12634)
        {
          if(!set) return ((Dundas.Gauges.Wizard.GaugeCore) objBase).LinearGauges;
        }
        else if(val == -3812)
        {
          if(!set) return ((Dundas.Gauges.Wizard.GaugeCore) objBase).NumericIndicators;
        }
        else if(val == -16032)
        {
          if(!set) return ((Dundas.Gauges.Wizard.GaugeCore) objBase).StateIndicators;
        }
        else if(val == -21263)
        {
          if(!set) return ((Dundas.Gauges.Wizard.GaugeCore) objBase).Images;
        }
        else if(val == -11440)
        {
          if(!set) return ((Dundas.Gauges.Wizard.GaugeCore) objBase).Labels;
        }
        else if(val == 16944)
        {
          if(set) {((Dundas.Gauges.Wizard.GaugeCore) objBase).AutoLayout = (bool)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeCore) objBase).AutoLayout, strTagName, sr); processed=true;}
          if(!set) return (bool)((Dundas.Gauges.Wizard.GaugeCore) objBase).AutoLayout;
        }
        else if(val == -16838)
        {
          // RefreshRate is a double in this block.
          if(set) {((Dundas.Gauges.Wizard.GaugeCore) objBase).RefreshRate = (double)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeCore) objBase).RefreshRate, strTagName, sr); processed=true;}
          if(!set) return (double)((Dundas.Gauges.Wizard.GaugeCore) objBase).RefreshRate;
        }
        else if(val == 6227)
        {
          if(set) {((Dundas.Gauges.Wizard.GaugeCore) objBase).BackFrame = (Dundas.Gauges.Wizard.BackFrame)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeCore) objBase).BackFrame, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.GaugeCore) objBase).BackFrame;
        }
        else if(val == -24631)
        {
          // TopImage (-24631) is a string and TopImageTransColor (-22066) a Color; both exist only
          // here.
          if(set) {((Dundas.Gauges.Wizard.GaugeCore) objBase).TopImage = (string)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeCore) objBase).TopImage, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.GaugeCore) objBase).TopImage;
        }
        else if(val == -22066)
        {
          if(set) {((Dundas.Gauges.Wizard.GaugeCore) objBase).TopImageTransColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeCore) objBase).TopImageTransColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.GaugeCore) objBase).TopImageTransColor;
        }
        else if(val == -5375)
        {
          // AntiAliasing (-5375) and TextAntiAliasingQuality (-17295) each cast to an enumeration
          // of the same name.
          if(set) {((Dundas.Gauges.Wizard.GaugeCore) objBase).AntiAliasing = (Dundas.Gauges.Wizard.AntiAliasing)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeCore) objBase).AntiAliasing, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.AntiAliasing)((Dundas.Gauges.Wizard.GaugeCore) objBase).AntiAliasing;
        }
        else if(val == -17295)
        {
          if(set) {((Dundas.Gauges.Wizard.GaugeCore) objBase).TextAntiAliasingQuality = (Dundas.Gauges.Wizard.TextAntiAliasingQuality)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeCore) objBase).TextAntiAliasingQuality, strTagName, sr); processed=true;}
          if(!set) return (Dundas.Gauges.Wizard.TextAntiAliasingQuality)((Dundas.Gauges.Wizard.GaugeCore) objBase).TextAntiAliasingQuality;
        }
        else if(val == -30836)
        {
          // ShadowIntensity (-30836) is a float found only in this block.
          if(set) {((Dundas.Gauges.Wizard.GaugeCore) objBase).ShadowIntensity = (float)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeCore) objBase).ShadowIntensity, strTagName, sr); processed=true;}
          if(!set) return (float)((Dundas.Gauges.Wizard.GaugeCore) objBase).ShadowIntensity;
        }
        else if(val == 10803)
        {
          if(set) {((Dundas.Gauges.Wizard.GaugeCore) objBase).BackColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeCore) objBase).BackColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.GaugeCore) objBase).BackColor;
        }
        else if(val == 9733)
        {
          // RightToLeft is the System.Windows.Forms.RightToLeft enumeration, so the value source
          // must produce that type.
          if(set) {((Dundas.Gauges.Wizard.GaugeCore) objBase).RightToLeft = (System.Windows.Forms.RightToLeft)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeCore) objBase).RightToLeft, strTagName, sr); processed=true;}
          if(!set) return (System.Windows.Forms.RightToLeft)((Dundas.Gauges.Wizard.GaugeCore) objBase).RightToLeft;
        }
        else if(val == 23747)
        {
          // Width (23747) and Height (22522) are ints in this block, whereas GaugeSize and the
          // other Width branches use floats. A boxed float would fail the unboxing cast here.
          if(set) {((Dundas.Gauges.Wizard.GaugeCore) objBase).Width = (int)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeCore) objBase).Width, strTagName, sr); processed=true;}
          if(!set) return (int)((Dundas.Gauges.Wizard.GaugeCore) objBase).Width;
        }
        else if(val == 22522)
        {
          if(set) {((Dundas.Gauges.Wizard.GaugeCore) objBase).Height = (int)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeCore) objBase).Height, strTagName, sr); processed=true;}
          if(!set) return (int)((Dundas.Gauges.Wizard.GaugeCore) objBase).Height;
        }
        else if(val == 3984)
        {
          // BuildNumber (3984) and ControlType (4794) are plain strings, assigned as read; this
          // method does not compare them with anything.
          if(set) {((Dundas.Gauges.Wizard.GaugeCore) objBase).BuildNumber = (string)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeCore) objBase).BuildNumber, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.GaugeCore) objBase).BuildNumber;
        }
        else if(val == 4794)
        {
          if(set) {((Dundas.Gauges.Wizard.GaugeCore) objBase).ControlType = (string)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeCore) objBase).ControlType, strTagName, sr); processed=true;}
          if(!set) return ((Dundas.Gauges.Wizard.GaugeCore) objBase).ControlType;
        }
        else if(val == -13446)
        {
          // SelectionMarkerColor (-13446) and SelectionBorderColor (1364) are Colors found only in
          // this block.
          if(set) {((Dundas.Gauges.Wizard.GaugeCore) objBase).SelectionMarkerColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeCore) objBase).SelectionMarkerColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.GaugeCore) objBase).SelectionMarkerColor;
        }
        else if(val == 1364)
        {
          if(set) {((Dundas.Gauges.Wizard.GaugeCore) objBase).SelectionBorderColor = (System.Drawing.Color)SerializerBase.SetValue(((Dundas.Gauges.Wizard.GaugeCore) objBase).SelectionBorderColor, strTagName, sr); processed=true;}
          if(!set) return (System.Drawing.Color)((Dundas.Gauges.Wizard.GaugeCore) objBase).SelectionBorderColor;
        }
        
      }

      // Reached when no branch returned in get mode, or when no branch assigned in set mode.
      if(!processed) 
      {
        // In set mode an unaccepted code is an error: the object passes none of the listed types,
        // the code belongs to a read-only collection, or no block the object passes lists it. For
        // example, setting 31918 on a CircularGauge finds only a read branch and leaves processed
        // false. It ends here unless a later block accepts that code.
        if(set) throw new System.InvalidOperationException("SerializerBase.SetValue : Unexpected type to set value for --> " + objBase.GetType());
      }

      // Get mode with no match and set mode after a successful assignment both end with null;
      // callers of SetValue discard it.
      return null;
    }

    /// <summary>
    /// Returns the nested object or collection stored under code val, or null when no block lists
    /// the code for objBase's types. Unlike the dispatcher, it tests every block and does not stop
    /// after a match. If objBase passes several tests that list the same code, the last matching
    /// block in source order supplies the result. Codes for plain values, such as colors or
    /// numbers, are not listed here and yield null.
    /// </summary>
    internal static object GetObjectValue(object objBase, short val)
    {
      // Starts as null, so an unknown code or type yields null rather than an exception.
      object returnValue = null;

      // GaugeCore's eight collections and its BackFrame.
      if(objBase is Dundas.Gauges.Wizard.GaugeCore)
      {
        if(val == 16445)
          returnValue = ((Dundas.Gauges.Wizard.GaugeCore) objBase).Values;
        else if(val == 9362)
          returnValue = ((Dundas.Gauges.Wizard.GaugeCore) objBase).NamedImages;
        else if(val == 12118)
          returnValue = ((Dundas.Gauges.Wizard.GaugeCore) objBase).CircularGauges;
        else if(val == 12634)
          returnValue = ((Dundas.Gauges.Wizard.GaugeCore) objBase).LinearGauges;
        else if(val == -3812)
          returnValue = ((Dundas.Gauges.Wizard.GaugeCore) objBase).NumericIndicators;
        else if(val == -16032)
          returnValue = ((Dundas.Gauges.Wizard.GaugeCore) objBase).StateIndicators;
        else if(val == -21263)
          returnValue = ((Dundas.Gauges.Wizard.GaugeCore) objBase).Images;
        else if(val == -11440)
          returnValue = ((Dundas.Gauges.Wizard.GaugeCore) objBase).Labels;
        else if(val == 6227)
          returnValue = ((Dundas.Gauges.Wizard.GaugeCore) objBase).BackFrame;
      }

      // InputValue's calculated values and history.
      if(objBase is Dundas.Gauges.Wizard.InputValue)
      {
        if(val == 12605)
          returnValue = ((Dundas.Gauges.Wizard.InputValue) objBase).CalculatedValues;
        else if(val == 16391)
          returnValue = ((Dundas.Gauges.Wizard.InputValue) objBase).History;
      }

      // Every calculated value kind lists History under 16391, tested one type at a time. For an
      // object that passes more than one of these tests, each match assigns returnValue again.
      if(objBase is Dundas.Gauges.Wizard.CalculatedValue)
      {
        if(val == 16391)
          returnValue = ((Dundas.Gauges.Wizard.CalculatedValue) objBase).History;
      }

      // CalculatedValueAverage, CalculatedValueMax and CalculatedValueMin are tested by name here
      // but not in the five-argument GetValue.
      if(objBase is Dundas.Gauges.Wizard.CalculatedValueAverage)
      {
        if(val == 16391)
          returnValue = ((Dundas.Gauges.Wizard.CalculatedValueAverage) objBase).History;
      }

      if(objBase is Dundas.Gauges.Wizard.CalculatedValueIntegral)
      {
        if(val == 16391)
          returnValue = ((Dundas.Gauges.Wizard.CalculatedValueIntegral) objBase).History;
      }

      if(objBase is Dundas.Gauges.Wizard.CalculatedValueLinear)
      {
        if(val == 16391)
          returnValue = ((Dundas.Gauges.Wizard.CalculatedValueLinear) objBase).History;
      }

      if(objBase is Dundas.Gauges.Wizard.CalculatedValueMax)
      {
        if(val == 16391)
          returnValue = ((Dundas.Gauges.Wizard.CalculatedValueMax) objBase).History;
      }

      if(objBase is Dundas.Gauges.Wizard.CalculatedValueMin)
      {
        if(val == 16391)
          returnValue = ((Dundas.Gauges.Wizard.CalculatedValueMin) objBase).History;
      }

      if(objBase is Dundas.Gauges.Wizard.CalculatedValueRateOfChange)
      {
        if(val == 16391)
          returnValue = ((Dundas.Gauges.Wizard.CalculatedValueRateOfChange) objBase).History;
      }

      // CircularGauge's four collections and its PivotPoint location.
      if(objBase is Dundas.Gauges.Wizard.CircularGauge)
      {
        if(val == 31918)
          returnValue = ((Dundas.Gauges.Wizard.CircularGauge) objBase).Scales;
        else if(val == 1513)
          returnValue = ((Dundas.Gauges.Wizard.CircularGauge) objBase).Ranges;
        else if(val == 31085)
          returnValue = ((Dundas.Gauges.Wizard.CircularGauge) objBase).Pointers;
        else if(val == -24770)
          returnValue = ((Dundas.Gauges.Wizard.CircularGauge) objBase).Knobs;
        else if(val == -29763)
          returnValue = ((Dundas.Gauges.Wizard.CircularGauge) objBase).PivotPoint;
      }

      // CircularScale's nested label style, tick marks, pins and custom labels. The same codes in
      // the LinearScale block below return the linear counterparts.
      if(objBase is Dundas.Gauges.Wizard.CircularScale)
      {
        if(val == -16620)
          returnValue = ((Dundas.Gauges.Wizard.CircularScale) objBase).LabelStyle;
        else if(val == 23934)
          returnValue = ((Dundas.Gauges.Wizard.CircularScale) objBase).MajorTickMark;
        else if(val == 20082)
          returnValue = ((Dundas.Gauges.Wizard.CircularScale) objBase).MinorTickMark;
        else if(val == 1540)
          returnValue = ((Dundas.Gauges.Wizard.CircularScale) objBase).MinimumPin;
        else if(val == -3366)
          returnValue = ((Dundas.Gauges.Wizard.CircularScale) objBase).MaximumPin;
        else if(val == -19421)
          returnValue = ((Dundas.Gauges.Wizard.CircularScale) objBase).CustomLabels;
      }

      // The circular pin's label object.
      if(objBase is Dundas.Gauges.Wizard.CircularSpecialPosition)
      {
        if(val == -16620)
          returnValue = ((Dundas.Gauges.Wizard.CircularSpecialPosition) objBase).LabelStyle;
      }

      // CustomLabel's tick mark style object.
      if(objBase is Dundas.Gauges.Wizard.CustomLabel)
      {
        if(val == -3278)
          returnValue = ((Dundas.Gauges.Wizard.CustomLabel) objBase).TickMarkStyle;
      }

      // GaugeBase's location, size and back frame. GaugeCore also lists 6227; an object passing
      // both tests would get the GaugeBase value, because this block comes later.
      if(objBase is Dundas.Gauges.Wizard.GaugeBase)
      {
        if(val == -12136)
          returnValue = ((Dundas.Gauges.Wizard.GaugeBase) objBase).Location;
        else if(val == -23200)
          returnValue = ((Dundas.Gauges.Wizard.GaugeBase) objBase).Size;
        else if(val == 6227)
          returnValue = ((Dundas.Gauges.Wizard.GaugeBase) objBase).BackFrame;
      }

      // LinearGauge's three collections; it has no knob collection.
      if(objBase is Dundas.Gauges.Wizard.LinearGauge)
      {
        if(val == 31918)
          returnValue = ((Dundas.Gauges.Wizard.LinearGauge) objBase).Scales;
        else if(val == 1513)
          returnValue = ((Dundas.Gauges.Wizard.LinearGauge) objBase).Ranges;
        else if(val == 31085)
          returnValue = ((Dundas.Gauges.Wizard.LinearGauge) objBase).Pointers;
      }

      // LinearScale's nested label style, tick marks, pins and custom labels.
      if(objBase is Dundas.Gauges.Wizard.LinearScale)
      {
        if(val == -16620)
          returnValue = ((Dundas.Gauges.Wizard.LinearScale) objBase).LabelStyle;
        else if(val == 23934)
          returnValue = ((Dundas.Gauges.Wizard.LinearScale) objBase).MajorTickMark;
        else if(val == 20082)
          returnValue = ((Dundas.Gauges.Wizard.LinearScale) objBase).MinorTickMark;
        else if(val == 1540)
          returnValue = ((Dundas.Gauges.Wizard.LinearScale) objBase).MinimumPin;
        else if(val == -3366)
          returnValue = ((Dundas.Gauges.Wizard.LinearScale) objBase).MaximumPin;
        else if(val == -19421)
          returnValue = ((Dundas.Gauges.Wizard.LinearScale) objBase).CustomLabels;
      }

      // The linear pin's label object.
      if(objBase is Dundas.Gauges.Wizard.LinearSpecialPosition)
      {
        if(val == -16620)
          returnValue = ((Dundas.Gauges.Wizard.LinearSpecialPosition) objBase).LabelStyle;
      }

      // NumericIndicator's ranges, location and size.
      if(objBase is Dundas.Gauges.Wizard.NumericIndicator)
      {
        if(val == 1513)
          returnValue = ((Dundas.Gauges.Wizard.NumericIndicator) objBase).Ranges;
        else if(val == -12136)
          returnValue = ((Dundas.Gauges.Wizard.NumericIndicator) objBase).Location;
        else if(val == -23200)
          returnValue = ((Dundas.Gauges.Wizard.NumericIndicator) objBase).Size;
      }

      // StateIndicator's states, location and size.
      if(objBase is Dundas.Gauges.Wizard.StateIndicator)
      {
        if(val == -2527)
          returnValue = ((Dundas.Gauges.Wizard.StateIndicator) objBase).States;
        else if(val == -12136)
          returnValue = ((Dundas.Gauges.Wizard.StateIndicator) objBase).Location;
        else if(val == -23200)
          returnValue = ((Dundas.Gauges.Wizard.StateIndicator) objBase).Size;
      }

      // GaugeImage's location and size.
      if(objBase is Dundas.Gauges.Wizard.GaugeImage)
      {
        if(val == -12136)
          returnValue = ((Dundas.Gauges.Wizard.GaugeImage) objBase).Location;
        else if(val == -23200)
          returnValue = ((Dundas.Gauges.Wizard.GaugeImage) objBase).Size;
      }

      // GaugeLabel's location and size. As the last block, it overrides any earlier match on the
      // same code for an object that also passed those tests.
      if(objBase is Dundas.Gauges.Wizard.GaugeLabel)
      {
        if(val == -12136)
          returnValue = ((Dundas.Gauges.Wizard.GaugeLabel) objBase).Location;
        else if(val == -23200)
          returnValue = ((Dundas.Gauges.Wizard.GaugeLabel) objBase).Size;
      }

      // Null when nothing matched.
      return returnValue;
    }

    // Index Method for set/gets that require index. Eg : Array, ArrayList, Collections etc
    internal static object GetValue(object objBase, short val, ref string strNameIndex, ref bool blnFound)
    {

      // Message prefix shared by every exception thrown below; each throw appends the collection
      // type it expected. This overload runs in two stages: an optional search by name in a list,
      // then a factory keyed on the collection type and an element-type code.
      string strUnExpectedIndex = "SerializerBase.GetValue : Name of the element to be read is not searchable OR Am I on a Collection?, Since the index is considered the name field here -->";

      // Code added to locate element by name for certain objs

      if(strNameIndex.Length > 0)
      {
        // The name search runs only when strNameIndex is non-empty and objBase implements IList.
        // strNameIndex itself must not be null, because its Length is read first. Elements are
        // examined in list order, and the first one whose Name matches is taken.
        if(objBase is System.Collections.IList)
        {
          foreach(object objXX in (System.Collections.IList) objBase)
          {
            // Each element's name is read through the dispatcher with code 21666, the Name code.
            // Elements whose blocks do not answer that code yield null and are skipped.
            object objYY = GetValue(objXX,(short)21666);

            // The comparison uses the string == operator, so it is ordinal and case-sensitive,
            // unlike the type-name hashing below. For example, "Needle1" does not match "needle1".
            if(objYY is string && (string)objYY == strNameIndex)
            {
              // This overload only ever sets blnFound to true. On every other path the flag keeps
              // whatever the caller passed in, so a caller that needs a fresh answer must reset it
              // first.
              blnFound = true;
              ((System.Collections.IList) objBase).Remove(objXX);
              // The matched element was removed from the list just before this line. Returning at
              // once keeps the foreach from advancing over the changed list, which enumerators
              // such as ArrayList's reject with InvalidOperationException. The caller gets the
              // element back, detached from its list.
              return objXX;
            }
          }
        }
      }


      // Factory stage, reached when no name was given, objBase is not a list, or no element
      // matched. For each known collection type, val must equal the short-truncated,
      // case-insensitive hash of the element type name. A match returns a new, unattached element,
      // and any other code throws. The element is not added to the collection here.
      if(objBase is Dundas.Gauges.Wizard.InputValueCollection)
      {
        // The hash is an int, and the cast keeps its low 16 bits in the default unchecked context.
        // For a hash of 0x12345678, for instance, the compared code would be 0x5678, or 22136. The
        // caller must produce val the same way for the match to hold.
        if(val == (short) hcp.GetHashCode("inputvalue"))
          return new Dundas.Gauges.Wizard.InputValue();
        else
          throw new System.InvalidOperationException(strUnExpectedIndex +
            "Unexpected index to set for Collection type --> InputValueCollection");

      }

      // CalculatedValueCollection is the only collection here that accepts more than one element
      // type. Seven codes choose among CalculatedValue and the Average, Integral, Linear, Max, Min
      // and RateOfChange types. The checks run top to bottom, so if two names truncated to the
      // same short code, the first listed type would be created.
      if(objBase is Dundas.Gauges.Wizard.CalculatedValueCollection)
      {
        if(val == (short) hcp.GetHashCode("calculatedvalue"))
          return new Dundas.Gauges.Wizard.CalculatedValue();
        else if(val == (short) hcp.GetHashCode("calculatedvalueaverage"))
          return new Dundas.Gauges.Wizard.CalculatedValueAverage();
        else if(val == (short) hcp.GetHashCode("calculatedvalueintegral"))
          return new Dundas.Gauges.Wizard.CalculatedValueIntegral();
        else if(val == (short) hcp.GetHashCode("calculatedvaluelinear"))
          return new Dundas.Gauges.Wizard.CalculatedValueLinear();
        else if(val == (short) hcp.GetHashCode("calculatedvaluemax"))
          return new Dundas.Gauges.Wizard.CalculatedValueMax();
        else if(val == (short) hcp.GetHashCode("calculatedvaluemin"))
          return new Dundas.Gauges.Wizard.CalculatedValueMin();
        else if(val == (short) hcp.GetHashCode("calculatedvaluerateofchange"))
          return new Dundas.Gauges.Wizard.CalculatedValueRateOfChange();
        else
          throw new System.InvalidOperationException(strUnExpectedIndex +
            "Unexpected index to set for Collection type --> CalculatedValueCollection");

      }

      // HistoryCollection builds HistoryEntry objects. The mixed-case literal hashes the same as
      // its lowercase form, because the provider ignores case.
      if(objBase is Dundas.Gauges.Wizard.HistoryCollection)
      {
        if(val == (short) hcp.GetHashCode("HistoryEntry"))
          return new Dundas.Gauges.Wizard.HistoryEntry();
        else
          throw new System.InvalidOperationException(strUnExpectedIndex +
            "Unexpected index to set for Collection type --> HistoryCollection");

      }

      // NamedImageCollection builds NamedImage objects, again from a mixed-case literal that the
      // case-insensitive hash treats like the lowercase name.
      if(objBase is Dundas.Gauges.Wizard.NamedImageCollection)
      {
        if(val == (short) hcp.GetHashCode("NamedImage"))
          return new Dundas.Gauges.Wizard.NamedImage();
        else
          throw new System.InvalidOperationException(strUnExpectedIndex +
            "Unexpected index to set for Collection type --> NamedImageCollection");

      }

      // CircularGaugeCollection accepts only the circulargauge code. A new gauge starts empty; its
      // scales, ranges, pointers and knobs come later through their own collections.
      if(objBase is Dundas.Gauges.Wizard.CircularGaugeCollection)
      {
        if(val == (short) hcp.GetHashCode("circulargauge"))
          return new Dundas.Gauges.Wizard.CircularGauge();
        else
          throw new System.InvalidOperationException(strUnExpectedIndex +
            "Unexpected index to set for Collection type --> CircularGaugeCollection");

      }

      // CircularScaleCollection accepts only the circularscale code; the linear scale collection
      // below has its own code.
      if(objBase is Dundas.Gauges.Wizard.CircularScaleCollection)
      {
        if(val == (short) hcp.GetHashCode("circularscale"))
          return new Dundas.Gauges.Wizard.CircularScale();
        else
          throw new System.InvalidOperationException(strUnExpectedIndex +
            "Unexpected index to set for Collection type --> CircularScaleCollection");

      }

      // CustomLabelCollection creates CustomLabel objects. Their tick mark style and text settings
      // are then handled by the CustomLabel block of the dispatcher.
      if(objBase is Dundas.Gauges.Wizard.CustomLabelCollection)
      {
        if(val == (short) hcp.GetHashCode("customlabel"))
          return new Dundas.Gauges.Wizard.CustomLabel();
        else
          throw new System.InvalidOperationException(strUnExpectedIndex +
            "Unexpected index to set for Collection type --> CustomLabelCollection");

      }

      // CircularRangeCollection creates CircularRange objects only.
      if(objBase is Dundas.Gauges.Wizard.CircularRangeCollection)
      {
        if(val == (short) hcp.GetHashCode("circularrange"))
          return new Dundas.Gauges.Wizard.CircularRange();
        else
          throw new System.InvalidOperationException(strUnExpectedIndex +
            "Unexpected index to set for Collection type --> CircularRangeCollection");

      }

      // CircularPointerCollection creates CircularPointer objects only; knobs have their own
      // collection test next.
      if(objBase is Dundas.Gauges.Wizard.CircularPointerCollection)
      {
        if(val == (short) hcp.GetHashCode("circularpointer"))
          return new Dundas.Gauges.Wizard.CircularPointer();
        else
          throw new System.InvalidOperationException(strUnExpectedIndex +
            "Unexpected index to set for Collection type --> CircularPointerCollection");

      }

      // KnobCollection creates Knob objects only.
      if(objBase is Dundas.Gauges.Wizard.KnobCollection)
      {
        if(val == (short) hcp.GetHashCode("knob"))
          return new Dundas.Gauges.Wizard.Knob();
        else
          throw new System.InvalidOperationException(strUnExpectedIndex +
            "Unexpected index to set for Collection type --> KnobCollection");

      }
      
      // LinearGaugeCollection creates LinearGauge objects only.
      if(objBase is Dundas.Gauges.Wizard.LinearGaugeCollection)
      {
        if(val == (short) hcp.GetHashCode("lineargauge"))
          return new Dundas.Gauges.Wizard.LinearGauge();
        else
          throw new System.InvalidOperationException(strUnExpectedIndex +
            "Unexpected index to set for Collection type --> LinearGaugeCollection");

      }

      // LinearScaleCollection creates LinearScale objects only.
      if(objBase is Dundas.Gauges.Wizard.LinearScaleCollection)
      {
        if(val == (short) hcp.GetHashCode("linearscale"))
          return new Dundas.Gauges.Wizard.LinearScale();
        else
          throw new System.InvalidOperationException(strUnExpectedIndex +
            "Unexpected index to set for Collection type --> LinearScaleCollection");

      }

      // LinearRangeCollection creates LinearRange objects only.
      if(objBase is Dundas.Gauges.Wizard.LinearRangeCollection)
      {
        if(val == (short) hcp.GetHashCode("linearrange"))
          return new Dundas.Gauges.Wizard.LinearRange();
        else
          throw new System.InvalidOperationException(strUnExpectedIndex +
            "Unexpected index to set for Collection type --> LinearRangeCollection");

      }

      // LinearPointerCollection creates LinearPointer objects only.
      if(objBase is Dundas.Gauges.Wizard.LinearPointerCollection)
      {
        if(val == (short) hcp.GetHashCode("linearpointer"))
          return new Dundas.Gauges.Wizard.LinearPointer();
        else
          throw new System.InvalidOperationException(strUnExpectedIndex +
            "Unexpected index to set for Collection type --> LinearPointerCollection");

      }

      // NumericIndicatorCollection creates NumericIndicator objects only.
      if(objBase is Dundas.Gauges.Wizard.NumericIndicatorCollection)
      {
        if(val == (short) hcp.GetHashCode("numericindicator"))
          return new Dundas.Gauges.Wizard.NumericIndicator();
        else
          throw new System.InvalidOperationException(strUnExpectedIndex +
            "Unexpected index to set for Collection type --> NumericIndicatorCollection");

      }
      
      // NumericRangeCollection creates NumericRange objects only.
      if(objBase is Dundas.Gauges.Wizard.NumericRangeCollection)
      {
        if(val == (short) hcp.GetHashCode("numericrange"))
          return new Dundas.Gauges.Wizard.NumericRange();
        else
          throw new System.InvalidOperationException(strUnExpectedIndex +
            "Unexpected index to set for Collection type --> NumericRangeCollection");

      }

      // StateIndicatorCollection creates StateIndicator objects only.
      if(objBase is Dundas.Gauges.Wizard.StateIndicatorCollection)
      {
        if(val == (short) hcp.GetHashCode("stateindicator"))
          return new Dundas.Gauges.Wizard.StateIndicator();
        else
          throw new System.InvalidOperationException(strUnExpectedIndex +
            "Unexpected index to set for Collection type --> StateIndicatorCollection");
      }
      
      // StateCollection creates State objects. Every collection test ends in a return or a throw,
      // so at most one factory branch runs per call.
      if(objBase is Dundas.Gauges.Wizard.StateCollection)
      {
        if(val == (short) hcp.GetHashCode("state"))
          return new Dundas.Gauges.Wizard.State();
        else
          throw new System.InvalidOperationException(strUnExpectedIndex +
            "Unexpected index to set for Collection type --> StateCollection");

      }
            
      // GaugeImageCollection creates GaugeImage objects only.
      if(objBase is Dundas.Gauges.Wizard.GaugeImageCollection)
      {
        if(val == (short) hcp.GetHashCode("gaugeimage"))
          return new Dundas.Gauges.Wizard.GaugeImage();
        else
          throw new System.InvalidOperationException(strUnExpectedIndex +
            "Unexpected index to set for Collection type --> GaugeImageCollection");

      }

      // GaugeLabelCollection creates GaugeLabel objects only.
      if(objBase is Dundas.Gauges.Wizard.GaugeLabelCollection)
      {
        if(val == (short) hcp.GetHashCode("gaugelabel"))
          return new Dundas.Gauges.Wizard.GaugeLabel();
        else
          throw new System.InvalidOperationException(strUnExpectedIndex +
            "Unexpected index to set for Collection type --> GaugeLabelCollection");

      }

      // Any other object ends here with its runtime type appended to the message. This includes a
      // list whose name search found nothing but that is not one of the known collection types.
      throw new System.InvalidOperationException(strUnExpectedIndex + objBase.GetType());
    }

  }
}
