namespace zennoLin.wBetBrain
{
	/// <summary>
	/// The client of the odds service the Winner window's odds thread asks for the net's chances.
	/// The service is the maker's and cannot be had: each call fails as it does when the service
	/// cannot be reached.
	/// </summary>
	public class Service
	{
		public bool isNewMatches(long ticks)
		{
			throw unreachable();
		}

		public DataSet1 getMatches()
		{
			throw unreachable();
		}

		static System.Net.WebException unreachable()
		{
			return new System.Net.WebException("The odds service cannot be reached.", System.Net.WebExceptionStatus.ConnectFailure);
		}
	}
}
