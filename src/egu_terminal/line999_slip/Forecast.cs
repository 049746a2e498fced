/*
 * Holds one forecast line of a bet for data-contract serialization: a two-digit 1-based name (num
 * 0 gives "01", num 11 gives "12"), a single outcome holding x as text, and marketIdx, templateIdx
 * and typeIdx attributes, where templateIdx is set to 6 and typeIdx to 1.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Windows.Forms;
using zennoLin.norlarel;

namespace zennoLin.egu_terminal.line999_slip
{
	[DataContract]
	class Forecast
	{
		[DataMember] public string name;
		[DataMember] public Outcome[] outcome;
		[DataMember] public Attribute[] attribute;
        internal Forecast(int num, int x, int gameNum, int tamplet)
			{
                name = "" + (num + 1);
                if ((num + 1) < 10)
                    name = "0" + name;

                outcome = new Outcome[1];
                outcome[0].name = "" + x;

                attribute = new Attribute[3];
                attribute[0].name = "marketIdx";
				attribute[0].type = "NUMBER";
                attribute[0].data = gameNum;
				attribute[1].name = "templateIdx";
				attribute[1].type = "NUMBER";
                attribute[1].data = 6;
				attribute[2].name = "typeIdx";
				attribute[2].type = "NUMBER";
				attribute[2].data = 1;
			}
	}
}
