/*
 * Holds one VFO's radio settings as plain properties that store whatever they are given without
 * checking. The class is marked for .NET runtime serialization, so an instance can be saved and
 * restored as a single object.
 */
using System;

namespace VALLALIA
{
    [Serializable]
    public class VFO
    {
        /// <summary>
        /// Starts empty, which CheckFreqFormat reports as a format error and which AdjustFrequency
        /// cannot parse, so it needs a value before either is used on it.
        /// </summary>
        private string frequency="";   //频率

        public string Frequency
        {
            get { return frequency; }
            set { frequency = value; }
        }
	

        private int signalGroup=0;     //信令组

        public int SignalGroup
        {
            get { return signalGroup; }
            set { signalGroup = value; }
        }

        /// <summary>
        /// The default text has two integer digits and four decimals.
        /// </summary>
        private string offsetFreq = "00.0000";  //接收跳频

        public string OffsetFreq
        {
            get { return offsetFreq; }
            set { offsetFreq = value; }
        }

        private int offsetDir = 0;  //跳频方向

        public int OffsetDir
        {
            get { return offsetDir; }
            set { offsetDir = value; }
        }

        private int step = 4;       //频差步进

        public int Step
        {
            get { return step; }
            set { step = value; }
        }

        private int bandWide=0;        //带宽

        public int BandWide
        {
            get { return bandWide; }
            set { bandWide = value; }
        }



        /// <summary>
        /// Tone settings are held as text, with "OFF" as the default rather than a number or an
        /// empty string.
        /// </summary>
        private string strRxCts = "OFF"; //接收CTCSS

        public string StrRxCts
        {
            get { return strRxCts; }
            set { strRxCts = value; }
        }

        private string strTxCts = "OFF";  //发射CTCSS

        public string StrTxCts
        {
            get { return strTxCts; }
            set { strTxCts = value; }
        }


        /// <summary>
        /// Kept as an int like Fhss rather than a bool; both default to 0.
        /// </summary>
        private int scram = 0;        //是否打开加密

        public int Scram
        {
            get { return scram; }
            set { scram = value; }
        }

        private int txPower = 0;      //发射功率

        public int TxPower
        {
            get { return txPower; }
            set { txPower = value; }
        }

        private int fhss = 0;          //是否打开跳频

        public int Fhss
        {
            get { return fhss; }
            set { fhss = value; }
        }
    }
}
