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
		[DataMember] public Attribute[] atrribute;
        internal Forecast(int num, int x, int gameNum, int tamplet)
			{
                name = "" + (num + 1);
                if ((num + 1) < 10)
                    name = "0" + name;

                outcome = new Outcome[1];
                outcome[0].name = "" + x;

                atrribute = new Attribute[3];
                atrribute[0].name = "marketIdx";
				atrribute[0].type = "NUMBER";
                atrribute[0].data = gameNum;
				atrribute[1].name = "templateIdx";
				atrribute[1].type = "NUMBER";
                atrribute[1].data = 6;
				atrribute[2].name = "typeIdx";
				atrribute[2].type = "NUMBER";
				atrribute[2].data = 1;
			}
	}
}
