/*
 * Two unrelated classes: Matter answers queries with fixed values that ignore any instance state,
 * and DataSignal is a plain holder whose properties read and write private fields with no checks.
 * Neither class calls the other, and no call order is required. A DataSignal keeps whatever values
 * were last set.
 */
namespace EvteTo
{
    using System;
    using System.ComponentModel;
    using System.Resources;
    using System.Windows.Forms;
    using System.Runtime.Serialization.Formatters.Soap;
    using System.Runtime.CompilerServices;
    using System.Timers;
    using System.IO.Ports;


    /// <summary>
    /// Matter has no fields, so every instance gives the same answers.
    /// </summary>
    public class Matter
    {
        public Matter() { }

        /// <summary>
        /// Builds a new DateTime from a constant year, month and day on each call, so the result
        /// never depends on the clock or on the instance.
        /// </summary>
        public System.DateTime DateOpened()
        {
            return new System.DateTime(2003, 1, 2);
        }

        /// <summary>
        /// Returns the same constant amount on every call; converting a double to double leaves its
        /// value unchanged.
        /// </summary>
        public double UnpaidBill()
        {
            return System.Convert.ToDouble(123456.78);
        }
    }



    /// <summary>
    /// Nothing here validates input, so null or empty strings and any double are stored as given.
    /// </summary>
    public class DataSignal
    {

        private string m_Signal;
        private string m_Description;
        private string m_Unit;
        private string m_Name;
        private bool m_Enabled;
        private double m_Response;
        private string m_Eval;
        private string m_LogReference;

        /// <summary>
        /// Sets no field, so a new signal starts with null strings, Enabled false and Response 0.0
        /// until they are assigned.
        /// </summary>
        public DataSignal()
        {
        }
        public string Signal
        {
            set
            {
                m_Signal = value;
            }
            get
            {
                return m_Signal;
            }
        }
        public string Description
        {
            set
            {
                m_Description = value;
            }
            get
            {
                return m_Description;
            }
        }
        public string Unit
        {
            set
            {
                m_Unit = value;
            }
            get
            {
                return m_Unit;
            }
        }
        public string Name
        {
            set
            {
                m_Name = value;
            }
            get
            {
                return m_Name;
            }
        }
        public bool Enabled
        { 
            set
            {
                m_Enabled = value;
            }
            get
            {
                return m_Enabled;
            }
        }
        /// <summary>
        /// Accepts any double, including NaN or negative values.
        /// </summary>
        public double Response 
        {
            set
            {
                m_Response = value;
            }
            get
            {
                return m_Response;
            }
        }
        public string Eval 
        {
            set
            {
                m_Eval = value;
            }
            get
            {
                return m_Eval;
            }
        }
        public string LogReference 
        {
            set
            {
                m_LogReference = value;
            }
            get
            {
                return m_LogReference;
            }
        }


    }

}
