using System;

namespace Dundas.Gauges.Wizard
{
	/// <summary>
	/// A unit plus a count of units. The TimeSpan for them is computed on demand and cached until
	/// the count or the unit changes.
	/// </summary>
	internal class GaugeDuration : ICloneable
	{
		// *************************************************************************
		//                             Private members
		// *************************************************************************

        DurationType		durationType;
        /// <summary>
        /// The Count setter rejects negative values, but the constructors store the count without
        /// checking it.
        /// </summary>
        double				count;
        /// <summary>
        /// Holds the result of GetTimeSpan and is valid only while isDirty is false.
        /// </summary>
        TimeSpan			timeSpan;
        bool				isDirty;


        // *************************************************************************
		//                          Constructors / Initializers
		// *************************************************************************

        internal GaugeDuration()
        {
            this.count = 0d;
            this.durationType = DurationType.Count;
            // Starts dirty so that the first GetTimeSpan call computes the span.
            this.isDirty = true;
        }

		internal GaugeDuration( 
			double count,
			DurationType durationType )
		{
            this.count = count;
            this.durationType = durationType;
            this.isDirty = true;
        }

		
		// *************************************************************************
		//                      Public properties and methods 
		// *************************************************************************

		/// <summary>
		/// Number of duration units.
		/// </summary>
		public double Count 
        {
			get
			{
                return this.count;
			}
			set
			{
				// NaN passes this test because every comparison with NaN is false. IsZero then
				// treats a NaN count as zero.
				if(value < 0)
				{
					throw( new ArgumentException( "Value of count could not be less than zero."));
				}
                this.count = value;
			    // Makes the next GetTimeSpan call recompute the cached span.
			    this.isDirty = true;
			}
		}


        #region GaugeDuration methods

        /// <summary>
        /// Gets duration type
        /// </summary>
        /// <returns></returns>
        internal DurationType GetDurationType()
        {
            return this.durationType;
        }

        /// <summary>
        /// Sets duration type
        /// </summary>
        /// <param name="durationType"></param>
        internal void SetDurationType( DurationType durationType )
        {
            this.durationType = durationType;
            this.isDirty = true;
        }

        /// <summary>
        /// Returns True if the duration is defined
        /// </summary>
        /// <returns></returns>
        internal bool IsDefined()
        {
            // Only the time units from days down to milliseconds count as defined. Count and
            // Infinite do not.
            if( this.durationType != DurationType.Count &&
                this.durationType != DurationType.Infinite )
                return true;

            return false;
        }

        /// <summary>
        /// Returns True if the duration is a count
        /// </summary>
        /// <returns></returns>
        internal bool IsCount()
        {
            return durationType == DurationType.Count;
        }

        /// <summary>
        /// Returns True if the duration is infinite
        /// </summary>
        /// <returns></returns>
        internal bool IsInfinite()
        {
            return durationType == DurationType.Infinite;
        }

        /// <summary>
        /// Returns True if the duration is zero
        /// </summary>
        /// <returns></returns>
        internal bool IsZero()
        {
            // Check if it's infinite
            if( this.IsInfinite() )
                return false;

            // A NaN count is treated as zero so that no span is ever built from it.
            if( double.IsNaN( this.count ) || this.count == 0 )
                return true;

            return false;
        }


        /// <summary>
        /// Count and Infinite have no period equivalent, so this throws ArgumentException for them.
        /// </summary>
        internal static PeriodType DurationTypeToPeriodType( DurationType durationType )
        {
            switch( durationType )
            {
                case( DurationType.Days ):
                    return PeriodType.Days;
                case( DurationType.Hours ):
                    return PeriodType.Hours;
                case( DurationType.Minutes ):
                    return PeriodType.Minutes;
                case( DurationType.Seconds ):
                    return PeriodType.Seconds;
                case( DurationType.Milliseconds ):
                    return PeriodType.Milliseconds;
                default:
                    {
                        throw( new ArgumentException("Unknown duration type."));
                    }
            }
        }

        internal static DurationType PeriodTypeToDurationType( PeriodType periodType )
        {
            switch( periodType )
            {
                case( PeriodType.Days ):
                    return DurationType.Days;
                case( PeriodType.Hours ):
                    return DurationType.Hours;
                case( PeriodType.Minutes ):
                    return DurationType.Minutes;
                case( PeriodType.Seconds ):
                    return DurationType.Seconds;
                case( PeriodType.Milliseconds ):
                    return DurationType.Milliseconds;
                default:
                    {
                        throw( new ArgumentException("Unknown duration type."));
                    }
            }
        }


        internal TimeSpan GetTimeSpan()
        {
            // Infinite returns the maximum span. Other undefined and zero durations return an empty
            // span without reading or refreshing the cache.
            if( this.IsInfinite() )
                return new TimeSpan( TimeSpan.MaxValue.Ticks );

            else if( this.IsDefined() == false || this.IsZero() )
                return new TimeSpan(0);

            // The span is rebuilt only when the count or the unit has changed since the last call.
            if( isDirty == true )
            {
                this.timeSpan = GaugePeriod.FromDurationType( this.count, GaugeDuration.DurationTypeToPeriodType( this.durationType ));
                this.isDirty = false;
            }
            return timeSpan;
        }

        /// <summary>
        /// Adds duration value identified by the <b>time</b> datetime values to the specific duration object..
        /// </summary>
        /// <param name="duration">Object to which add gauge range</param>
        /// <param name="startTime">Range start period.</param>
        /// <param name="endTime">Range end period.</param>
        internal void AddGaugeRange( 
            GaugeDuration duration, 
            DateTime startTime, 
            DateTime endTime )
        {
            // Merges another duration into this one. Infinite takes over outright, and a larger
            // count replaces a smaller one. A defined span adds one to this count when the range
            // ends after startTime minus that span.
            if( duration.IsInfinite() )
                this.SetDurationType( DurationType.Infinite );
            else if( duration.IsCount() && 
                this.Count < duration.Count )
                this.Count = duration.Count;
            else if( duration.IsDefined() )
            {
                // For example, startTime 10:00 with a 2-hour duration gives 08:00. An endTime of
                // 09:00 then adds one to the count.
                DateTime durationStartTime = startTime - duration.GetTimeSpan();
                if( endTime > durationStartTime )
                    this.Count = this.Count + 1.0;
            }

			return;
        }

        #endregion  // #region GaugeDuration methods

		#region ICloneable implementation

        /// <summary>
        /// Creates a copy of this object
        /// </summary>
        /// <returns></returns>
		public object Clone() 
		{
			// A shallow copy is independent because every field is a value type, including the
			// cached span and the dirty flag.
			return this.MemberwiseClone();
		}

		#endregion

	}
}
