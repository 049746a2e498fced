/*
 * Mirrors as data-contract fields the JSON text that builedSlip assembles by hand: family SPORT, a
 * type and coupon picked by sender name, the fixed externalEGUID, playerIdentifier, gameIdx,
 * marketingCode and stakeMax attributes, and one Bet built from the Tor.
 */
using System;
using System.Runtime.Serialization;
using zennoLin.norlarel;

namespace zennoLin.egu_terminal.line999_slip
{
	/// <summary>
	/// Summary description for Slip.
	/// </summary>
	[DataContract]
	class Slip 
	{
		[DataMember] public string family;
		[DataMember] public string type;
		[DataMember] public Bet[] bet;
		[DataMember] public Attribute[] attribute; 

        internal Slip(string sender, Tor t, int sidori)
		{
			family = "SPORT";
			// Only line561, line550 and line600 are matched; any other sender leaves type null and
			// the coupon's data unassigned, whereas builedSlip falls back to coupon "40".
			if (sender == "line561")
				type = "WINNERLINE_A";
			if (sender == "line550")
				type = "WINNERLINE_360";
			if (sender == "line600")
				type = "WINNERLINE_SINGLE";

			attribute = new Attribute[6];
			attribute[0].name = "externalEGUID";
			attribute[0].type = "TEXT";
			attribute[0].data = "12345678";
			attribute[1].name = "playerIdentifier";
			attribute[1].type = "TEXT";
			attribute[1].data = "";
			attribute[2].name = "coupon";
			attribute[2].type = "TEXT";
			if (sender == "line561")
				attribute[2].data = "561";
			if (sender == "line550")
				attribute[2].data = "550";
			if (sender == "line600")
				attribute[2].data = "600";
			attribute[3].name = "gameIdx";
			attribute[3].type = "NUMBER";
			attribute[3].data = 1;
			attribute[4].name = "marketingCode";
			attribute[4].type = "TEXT";
			attribute[4].data = "0";
			attribute[5].name = "stakeMax";
			attribute[5].type = "NUMBER";
			attribute[5].data = 0;


			bet = new Bet[1];
            bet[0] = new Bet(t, sidori);


		}





	}
}
