/*
 * Builds the single bet of a slip as data-contract fields from a Tor. The type is SINGLE for one
 * entry, SYSTEM when perok is nonzero and MULTI otherwise; every bet has a stake attribute, the
 * other two types add systemFirst and systemSecond, and there is one Forecast per outcome pair.
 */
using System;
using System.Runtime.Serialization;
using zennoLin.norlarel;

namespace zennoLin.egu_terminal.line999_slip
{
	/// <summary>
	/// Summary description for Bet.
	/// </summary>
	[DataContract]
	class Bet 
    {
        [DataMember]
        public string name;
        [DataMember]
        public string type;
        [DataMember]
        public Forecast[] forecast;
        [DataMember]
        public Attribute[] attribute;

		internal Bet(Tor t, int sidori)
		{
			name = "01";
			
			if (t.count == 1)
				type = "SINGLE";
			else if (t.perok != 0)
				type = "SYSTEM";
			else 
				type="MULTI";

			if(type == "SINGLE")
				attribute = new Attribute[1];
			else
				attribute = new Attribute[3];

			attribute[0].name = "stake";
			attribute[0].type = "NUMBER";
			attribute[0].data = t.cost;


			if(type !="SINGLE")
			{
				attribute[1].name = "systemFirst";
				attribute[1].type = "NUMBER";
				if (type == "SYSTEM")
					attribute[1].data = t.perok;
				else 
					attribute[1].data = t.count;

				attribute[2].name = "systemSecond";
				attribute[2].type = "NUMBER";
				attribute[2].data = t.count;

			}

			forecast = new Forecast[t.count];
			// Build forecasts 
			int[] bets = t.ToBytes();
			// Pair index i/2 names the forecast, outcome 4 becomes 3 and the grid index becomes a
			// 1-based market; for example, pair (2,4) at i=0 gives Forecast(0, 3, 3, 3).
			for (int i = 0; i < bets.Length; i += 2)
			{// Creat forecasts i/2=num x=bets[i+1]
				int x =bets[i+1]; 
				if(x == 4) 
					x = 3;
				forecast[i/2] = new Forecast(i/2, x, bets[i]+1, 3);
			}

		}
	}
}
