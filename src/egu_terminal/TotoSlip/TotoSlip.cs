using zennoLin.toto;
using System;
using System.Runtime.Serialization;

namespace zennoLin.egu_terminal.TotoSlip
{
    /// <summary>
    /// Json type with data contract
    /// one forecast
    /// </summary>
    [DataContract]
    class Forecast
    {
        /// <summary>
        /// name of forecast
        /// </summary>
        [DataMember]
        public string name; //Name of forecast in range of “01” - “14” or “01” - “15”

        /// <summary>
        /// outcomes of forecast
        /// </summary>
        [DataMember]
        public Outcome[] outcome; // The array of selected outcome names.

        /// <summary>
        /// default constructor
        /// </summary>
        /// <param name="tor">data to fill struct</param>
        /// <param name="index">index of forecast</param>
        internal Forecast(Tor tor, int index)
        {
            // Two-digit name from the zero-based index. For example, index 0 gives "01" and index
            // 9 gives "10".
            name = "" + (index + 1);
            if ((index + 1) < 10) name = "0" + name;
            // The value is read as a bit set of outcomes: 1 is "1", 2 is "2" and 4 is "3". For
            // example, 5 = 1+4 gives "1" and "3", and 7 gives all three.
            switch (tor.b[index])
            {
                case 7:
                    // The elements are written without construction, so Outcome has to be a value
                    // type for these assignments to work.
                    outcome = new Outcome[3];
                    outcome[0].name = "1";
                    outcome[1].name = "2";
                    outcome[2].name = "3";
                    break;
                case 6:
                    outcome = new Outcome[2];
                    outcome[0].name = "2";
                    outcome[1].name = "3";
                    break;
                case 5:
                    outcome = new Outcome[2];
                    outcome[0].name = "1";
                    outcome[1].name = "3";
                    break;
                case 3:
                    outcome = new Outcome[2];
                    outcome[0].name = "1";
                    outcome[1].name = "2";
                    break;
                case 4:
                    outcome = new Outcome[1];
                    outcome[0].name = "3";
                    break;
                default:
                    outcome = new Outcome[1];
                    // Values 1 and 2 land here and give "1" or "2". Any other value is passed
                    // through as its own number.
                    outcome[0].name = "" + tor.b[index];
                    break;
            }
        }
    }

    /// <summary>
    /// Json type with data contract
    /// represent a structure which contains information about one bet
    /// </summary>
    [DataContract]
    class Bet //Represent a structure which contains information about one bet.
    {
        /// <summary>
        /// name of bet
        /// </summary>
        [DataMember]
        public string name;

        /// <summary>
        /// Forecasts of bet
        /// </summary>
        [DataMember]
        public Forecast[] forecast;

        /// <summary>
        /// default constructor
        /// </summary>
        /// <param name="num">number of this tor</param>
        /// <param name="tor">tor to parse</param>
        internal Bet(int num, Tor tor)
        {
            name = "" + num;
            if (num < 10) name = "0" + name;
            // One forecast per entry of tor.b, so a 16-entry tor gives forecasts "01" to "16".
            forecast = new Forecast[tor.b.Length];
            for (int i = 0; i < forecast.Length; i++)
                forecast[i] = new Forecast(tor, i);
        }
    }

    /// <summary>
    /// Json type with data contract
    /// represent the complete slip that the terminal will print
    /// </summary>
    [DataContract]
    class Slip //Represent the complete slip that the terminal will print.
    {
        /// <summary>
        /// All country games in toto(המפעל הלאומי (“TOTO” & “HALFTOTO”))
        /// At least for now
        /// </summary>
        [DataMember]
        public string family;

        /// <summary>
        /// המפעל הלאומי (“TOTO” & “HALFTOTO”)
        /// ‘TOTO_SOCKER’ / ‘TOTO_SPECIAL_EVENT’ /TOTO_HALF_TIME/ ‘TOTO_16_ADDON’
        /// </summary>
        [DataMember]
        public string type;

        /// <summary>
        /// Array of items selected by player
        /// </summary>
        [DataMember]
        public Bet[] bet;

        /// <summary>
        /// Array of meta-data
        /// </summary>
        [DataMember]
        public Attribute[] attribute;

        internal Slip(Tofes tofes)
        {
            // Only the first tor decides the variant for the whole slip. That variant sets the
            // attribute count, the coupon and whether systemFirst is present.
            bool is16_7 = tofes.torim[0].sum == 1;
            family = "DRAW";
            if (is16_7)
            {
                // Five attributes. Index 5 (systemFirst) is written only in the six-entry case
                // below, so the two branches must stay in step.
                attribute = new Attribute[5];
            }
            else
            {
                attribute = new Attribute[6];
            }

            attribute[0].name = "externalEGUID";//Unique identifier of all slip sending entity
            attribute[0].type = "TEXT";
            attribute[0].data = "12345678";
            attribute[1].name = "playerIdentifier";
            attribute[1].type = "TEXT";
            attribute[1].data = "";
            attribute[2].name = "coupon";//Each type COUPON number
            attribute[2].type = "TEXT";
            if (is16_7)
            {
                attribute[2].data = "733";
            }
            else
            {
                attribute[2].data = "877";
            }

            attribute[3].name = "gameIdx";//Defines the round number, 1 = main round
            attribute[3].type = "NUMBER";
            attribute[3].data = 1;
            // The game index and type come from the first tor's length: 16 gives 4, 15 gives 2 and
            // 14 gives 3. Any other length keeps gameIdx 1 and leaves type null.
            if (tofes.torim[0].b.Length == 16)
            {
                attribute[3].data = 4;
                type = "TOTO_16_ADDON";
            }
            if (tofes.torim[0].b.Length == 15)
            {
                attribute[3].data = 2;
                type = "TOTO_SPECIAL_EVENT";
            }
            if (tofes.torim[0].b.Length == 14)
            {
                type = "TOTO_HALF_TIME";
                attribute[3].data = 3;
            }

            // Must be "0".
            attribute[4].name = "marketingCode"; //Needs to be “0”.
            attribute[4].type = "TEXT";
            attribute[4].data = "0";

            if (!is16_7)
            {
                attribute[5].name = "systemFirst";//Defines the “generator” that generates first. Must be “1” for system bet game.
                attribute[5].type = "NUMBER";
                attribute[5].data = 1;
            }
            // One bet per form line, named "01" upward. torim needs at least onTofes entries.
            bet = new Bet[tofes.onTofes];
            for (int i = 0; i < tofes.onTofes; i++)
                bet[i] = new Bet(i + 1, tofes.torim[i]);
        }
    }
}
