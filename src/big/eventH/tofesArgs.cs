/*
 * Carries three integers in a read-only event argument and exposes two static events, Sent and
 * Signed. Each is raised through its On method with a null sender, and only when at least one
 * handler is subscribed.
 */
using System;
using System.Windows.Forms;


namespace zennoLin.big.eventH
{
    public class tofesArgs : EventArgs
	{
		private int num;
		private int status;
		private int sign;

		// constructors

		internal tofesArgs(int num, int status, int sign)
		{
			this.num = num;
			this.status = status;
			this.sign = sign;
		}


		// accessors

		internal int Num
		{
			get { return this.num; }
		}

		internal int Status
		{
			get { return this.status; }
		}

		internal int Sign
		{
			get { return this.sign; }
		}
	}

	internal class Sent
	{
		internal static event tofesEventHandler sent;
		internal static void OnSent(tofesArgs e)
		{
			// With no handler attached the delegate is null, so invoking it without this check
			// would throw.
			if (sent != null)
			{
				sent(null, e);
			}
		}
	}

	internal class Signed
	{
		internal static event tofesEventHandler signed;
		internal static void OnSigned(tofesArgs e)
		{
			if (signed != null)
			{
				signed(null, e);
			}
		}
	}
}
