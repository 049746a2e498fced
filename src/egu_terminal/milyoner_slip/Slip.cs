using System.Runtime.Serialization;

namespace zennoLin.egu_terminal.milyoner_slip
{
    /// <summary>
    /// Json type with data contract
    /// one Millionaire slip as the terminal prints it: its lines are its bets
    /// </summary>
    [DataContract]
    class Slip
    {
        [DataMember]
        public string family;
        [DataMember]
        public string type;
        [DataMember]
        public Bet[] bet;
        [DataMember]
        public Attribute[] attribute;

        internal Slip(byte[][] lines)
        {
            family = "DRAW";
            type = "MILLIONAIRE";
            attribute = new Attribute[4];
            attribute[0].name = "externalEGUID";//Unique identifier of all slip sending entity
            attribute[0].type = "TEXT";
            attribute[0].data = "12345678";
            attribute[1].name = "playerIdentifier";
            attribute[1].type = "TEXT";
            attribute[1].data = "";
            attribute[2].name = "gameIdx";//Defines the round number, 1 = main round
            attribute[2].type = "NUMBER";
            attribute[2].data = 1;
            attribute[3].name = "marketingCode";
            attribute[3].type = "TEXT";
            attribute[3].data = "0";
            bet = new Bet[lines.Length];
            for (int i = 0; i < lines.Length; i++)
                bet[i] = new Bet(i + 1, lines[i]);
        }
    }

    /// <summary>
    /// Json type with data contract
    /// one line: its numbers as outcomes; a line of other than 7 numbers is a system bet whose
    /// systemFirst is its size
    /// </summary>
    [DataContract]
    class Bet
    {
        [DataMember]
        public string name;
        [DataMember]
        public string type;
        [DataMember]
        public Outcome[] outcome;
        [DataMember]
        public Attribute[] attribute;

        internal Bet(int num, byte[] line)
        {
            name = (num < 10 ? "0" : "") + num;
            type = line.Length == 7 ? "REGULAR" : "SYSTEM";
            outcome = new Outcome[line.Length];
            for (int i = 0; i < line.Length; i++)
                outcome[i].name = "" + line[i];
            attribute = new Attribute[type == "SYSTEM" ? 1 : 0];
            if (type == "SYSTEM")
            {
                attribute[0].name = "systemFirst";
                attribute[0].type = "NUMBER";
                attribute[0].data = line.Length;
            }
        }
    }
}
