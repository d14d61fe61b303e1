namespace SystemShared.Authentication
	{
	public delegate void ShowAuthenticationFormDelegate(string userCode);

	/// <summary>
	/// An OAuth2 sign-in of a mail account whose access token is refreshed before sending.
	/// </summary>
	public interface IOauthAuthenticator
		{
		Entities.Admin.Classes.IntegrationAccount IntegrationAccount { get; set; }
		bool TimeToRefresh();
		object Refresh();
		}
	}
