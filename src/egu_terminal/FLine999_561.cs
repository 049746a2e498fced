using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Serialization.Json;

using sideClasses;
using zennoLin.norlarel;
using zennoLin.egu_terminal.line999_slip;



namespace zennoLin.egu_terminal 
{
	/// <summary>
	/// Summary description for FLine999_561.
	/// </summary>
	public class FLine999_561 : FEgu
	{
		private System.ComponentModel.IContainer components;

		private ComboRun cr;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this.tofes0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tofes1)).BeginInit();
			this.SuspendLayout();
			// 
			// lTofesNum
			// 
			this.lTofesNum.Size = new System.Drawing.Size(89, 23);
			// 
			// FLine999_561
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(601, 69);
			this.Name = "FLine999_561";
			this.Text = "FLine999_561";
			((System.ComponentModel.ISupportInitialize)(this.tofes0)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tofes1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion


		public FLine999_561()
		{
			InitializeComponent();
		}

		public FLine999_561(EguNew tegu, ComboRun cr, string name) 
		{
			senderName = name;
			this.cr = cr;
			egu = tegu;
			InitializeComponent();

			this.Text ="שיגור "+name;
			tofes0.Value = 1;
			tofes0.Minimum = new decimal(1);
			tofes0.Maximum = new decimal(cr.count);
			tofes1.Value = new decimal(cr.count);
			tofes1.Minimum = new decimal(1);
			tofes1.Maximum = new decimal(cr.count);
			tofes0.Update();
			tofes1.Update();
		}



		protected override void sendTfasim() 
		{
			int amountSent = 1;
			try
			{
				Tor tor = cr.getFirst();
				for (int i = 1; i < tofes0.Value; i++) 
				{
					if (!tor.enabled)
						i--;
					tor = cr.getNext();
				}
				for (int j = (int)tofes0.Value; j <= tofes1.Value; j++) 
				{
					if (cancelled)
					{
						cancelledAccepted = true;
						return;
					}
					if (!tor.enabled)
					{
						j--;
						tor = cr.getNext();
						continue;
					}
						
					lTofesNum.Text = "טופס מספר "+j;
					progressBar1.Value =  (int)(j/(double)tofes1.Value*100);

					byte[] bary = new byte[10000*4];
					setEgu(ref bary);
					setId(ref bary);
					string slip = builedSlip(senderName, tor);
						
					setSize(ref bary, (uint)slip.Length);
					setPayLoad(ref bary, slip);
					egu.sendByteArray(bary,16+slip.Length);
					System.Threading.Thread.Sleep(10);
					if (getResponse(j, j == tofes1.Value)) 
					{
						amountSent++;
						tor = cr.getNext();
					}
					else
					{
						DialogResult dr = 
							MessageBox.Show(
							" אירעה תקלה בשליחת טופס"
							+j
							+"  "
							+errorMessage,
							"תקלת שידור", 
							MessageBoxButtons.AbortRetryIgnore);


						if (dr.HasFlag(DialogResult.Abort)) 
						{
							return;
						}

						if(dr == DialogResult.Retry)
						{
							j--;
							cancelled = false;
						}
					
						if (dr.HasFlag(DialogResult.Ignore)) 
						{
							amountSent++;
							cancelled = false;
							tor = cr.getNext();

						}
					
					}
					
				}		

			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message);
			}
			finally
			{
				sendFinished = true;
				endSessesion();
				Close();
				base.Dispose();
			}
			
		}

		private string buildForcast(int num, int x, int gameNum, int templet)
		{
			string firstForecast = 
				"{\r\n"
				+"\t\t\t\t\t\"name\" : \"refNum\",\r\n"
				+         "                    \"outcome\" : [{\"name\" : \"refResult\"}],\r\n"
				+"\t\t\t\t\t\"attribute\" : [{\r\n"
				+"\t\t\t\t\t\t\t\"name\" : \"marketIdx\",\r\n"
				+"\t\t\t\t\t\t\t\"type\" : \"NUMBER\",\r\n"
				+"\t\t\t\t\t\t\t\"data\" : refGameNum\r\n"
				+"\t\t\t\t\t\t}, {\r\n"
				+"\t\t\t\t\t\t\t\"name\" : \"templateIdx\",\r\n"
				+"\t\t\t\t\t\t\t\"type\" : \"NUMBER\",\r\n"
				+"\t\t\t\t\t\t\t\"data\" : refTemplet\r\n"
				+"\t\t\t\t\t\t}, {\r\n"
				+"\t\t\t\t\t\t\t\"name\" : \"typeIdx\",\r\n"
				+"\t\t\t\t\t\t\t\"type\" : \"NUMBER\",\r\n"
				+"\t\t\t\t\t\t\t\"data\" : 1\r\n"
				+"\t\t\t\t\t\t}\r\n"
				+"\t\t\t\t\t]\r\n"
				+"\t\t\t\t}";
			string numSt = "0"+(num+1);
			if ((num+1)>=10)
				 numSt = ""+(num+1);

			firstForecast = firstForecast.Replace("refNum",numSt);
			string x2 = x.ToString();
			firstForecast=firstForecast.Replace("refResult", x2);

			firstForecast = firstForecast.Replace("refTemplet", ""+templet);
			firstForecast = firstForecast.Replace("refGameNum", ""+gameNum);


			return firstForecast;


		}

		private string builedSlip(string senderName, Tor tor) 
		{
			string slip = 
				"{\r\n"
				+"\t\"family\" : \"SPORT\",\r\n"
				+"\t\"type\" : refName,\r\n"
				+"\t\"attribute\" : [{\r\n"
				+"\t\t\t\"name\" : \"externalEGUID\",\r\n"
				+"\t\t\t\"type\" : \"TEXT\",\r\n"
				+"\t\t\t\"data\" : \"12345678\"\r\n"
				+"\t\t}, {\r\n"
				+"\t\t\t\"name\" : \"playerIdentifier\",\r\n"
				+"\t\t\t\"type\" : \"TEXT\",\r\n"
				+"\t\t\t\"data\" : \"\"\r\n"
				+"\t\t}, {\r\n"
				+"\t\t\t\"name\" : \"coupon\",\r\n"
				+"\t\t\t\"type\" : \"TEXT\",\r\n"
				+"\t\t\t\"data\" : refCoupon\r\n"
				+"\t\t}, {\r\n"
				+"\t\t\t\"name\" : \"gameIdx\",\r\n"
				+"\t\t\t\"type\" : \"NUMBER\",\r\n"
				+"\t\t\t\"data\" : 1\r\n"
				+"\t\t}, {\r\n"
				+"\t\t\t\"name\" : \"marketingCode\",\r\n"
				+"\t\t\t\"type\" : \"TEXT\",\r\n"
				+"\t\t\t\"data\" : \"0\"\r\n"
				+"\t\t}, {\r\n"
				+"\t\t\t\"name\" : \"stakeMax\",\r\n"
				+"\t\t\t\"type\" : \"NUMBER\",\r\n"
				+"\t\t\t\"data\" : 0\r\n"
				+"\t\t}\r\n"
				+"\t],\r\n"
				+"\t\"bet\" : [{\r\n"
				+"\t\t\t\"name\" : \"01\",\r\n"
				+"\t\t\t\"type\" : refBetType,\r\n"
				+"\t\t\t\"forecast\" : [refForcast \t\r\n"
				+"\t\t\t],\r\n"
				+"\t\t\t\"attribute\" : [{\r\n"
				+"\t\t\t\t\t\"name\" : \"stake\",\r\n"
				+"\t\t\t\t\t\"type\" : \"NUMBER\",\r\n"
				+"\t\t\t\t\t\"data\" : refStake\r\n"
				+"\t\t\t\t}\r\n"
				+"\t\t\t]\r\n"
				+"\t\t}]\t\t\r\n"
				+"}";



			string slipSys = 
				"{\r\n"
				+"\t\"family\" : \"SPORT\",\r\n"
				+"\t\"type\" : refName,\r\n"
				+"\t\"attribute\" : [{\r\n"
				+"\t\t\t\"name\" : \"externalEGUID\",\r\n"
				+"\t\t\t\"type\" : \"TEXT\",\r\n"
				+"\t\t\t\"data\" : \"12345678\"\r\n"
				+"\t\t}, {\r\n"
				+"\t\t\t\"name\" : \"playerIdentifier\",\r\n"
				+"\t\t\t\"type\" : \"TEXT\",\r\n"
				+"\t\t\t\"data\" : \"\"\r\n"
				+"\t\t}, {\r\n"
				+"\t\t\t\"name\" : \"coupon\",\r\n"
				+"\t\t\t\"type\" : \"TEXT\",\r\n"
				+"\t\t\t\"data\" : refCoupon\r\n"
				+"\t\t}, {\r\n"
				+"\t\t\t\"name\" : \"gameIdx\",\r\n"
				+"\t\t\t\"type\" : \"NUMBER\",\r\n"
				+"\t\t\t\"data\" : 1\r\n"
				+"\t\t}, {\r\n"
				+"\t\t\t\"name\" : \"marketingCode\",\r\n"
				+"\t\t\t\"type\" : \"TEXT\",\r\n"
				+"\t\t\t\"data\" : \"0\"\r\n"
				+"\t\t}, {\r\n"
				+"\t\t\t\"name\" : \"stakeMax\",\r\n"
				+"\t\t\t\"type\" : \"NUMBER\",\r\n"
				+"\t\t\t\"data\" : 0\r\n"
				+"\t\t}\r\n"
				+"\t],\r\n"
				+"\t\"bet\" : [{\r\n"
				+"\t\t\t\"name\" : \"01\",\r\n"
				+"\t\t\t\"type\" : refBetType,\r\n"
				+"\t\t\t\"forecast\" : [refForcast \t\r\n"
				+"\t\t\t],\r\n"
				+"\t\t\t\"attribute\" : [{\r\n"
				+"\t\t\t\t\t\"name\" : \"stake\",\r\n"
				+"\t\t\t\t\t\"type\" : \"NUMBER\",\r\n"
				+"\t\t\t\t\t\"data\" : refStake\r\n"
				+"\t\t\t\t}, {\r\n"
				+"\t\t\t\t\t\"name\" : \"systemFirst\",\r\n"
				+"\t\t\t\t\t\"type\" : \"NUMBER\",\r\n"
				+"\t\t\t\t\t\"data\" : refPerok\r\n"
				+"\t\t\t\t}, {\r\n"
				+"\t\t\t\t\t\"name\" : \"systemSecond\",\r\n"
				+"\t\t\t\t\t\"type\" : \"NUMBER\",\r\n"
				+"\t\t\t\t\t\"data\" : refSize\r\n"
				+"\t\t\t\t}\r\n"
				+"\t\t\t]\r\n"
				+"\t\t}]\t\t\r\n"
				+"}";


			string slipMult = slipSys;

			if(tor.count == 1)
			{
				slipMult = slip;
			}

			string coupon = "\"40\"";
			string name = "\"WINNERLINE_255\"";
			if (senderName == "line550") 
			{
				coupon = "\"550\"";
				name = "\"WINNERLINE_360\"";
			}
			if (senderName == "line561") 
			{
				coupon = "\"561\"";
				name = "\"WINNERLINE_A\"";
			}
			if (senderName == "line600") 
			{
				coupon = "\"600\"";
				name = "\"WINNERLINE_SINGLE\"";
			}


			slipMult = slipMult.Replace("refName", name);
			slipMult = slipMult.Replace("refCoupon", coupon);
			string betType = "\"MULTI\"";
			if(tor.perok!=0 && tor.perok < tor.count)
			{
				betType = "\"SYSTEM\"";
			}

			if (senderName == "line600") 
			{
				betType = "\"SINGLE\"";
			}

			slipMult = slipMult.Replace("refBetType",betType);
			slipMult = slipMult.Replace("refStake", ""+tor.cost);


			if (tor.count > 1) 
			{
				if(tor.perok > 0)
					slipMult = slipMult.Replace("refPerok", ""+tor.perok);
				else
					slipMult = slipMult.Replace("refPerok", ""+tor.count);

				slipMult = slipMult.Replace("refSize", ""+tor.count);
			}

			string result = "";

			int[] bets = tor.ToBytes();
			for (int i = 0; i < bets.Length ; i += 2) 
			{
				int x = bets[i+1];
				if(x==4)
					x=3;
				int templet = fWinner.grid2template_index[bets[i],0];
				int gameNum = fWinner.grid2template_index[bets[i],1];

				result+= buildForcast(i/2,x, gameNum, templet);

				if(i+2 < bets.Length)
					result+=",";
				
			}

			slipMult = slipMult.Replace("refForcast", result);

			return slipMult;

		
		}



	}
}
