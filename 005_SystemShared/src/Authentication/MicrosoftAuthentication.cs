/*
 * Signs a mail integration account in to the Microsoft identity platform with the OAuth 2.0 device
 * code flow, and later renews its access token with the refresh-token grant. Authenticate asks for
 * a device code, passes the user code to the ShowAuthenticationForm delegate and opens the
 * verification page. It then polls the token endpoint until sign-in succeeds or an error ends it.
 * Tokens, expiry and account id are written straight onto the shared IntegrationAccount object,
 * which TimeToRefresh and Refresh read afterwards.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;
using System.Net.Http;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using Newtonsoft.Json;
using RestSharp;

namespace SystemShared.Authentication
	{
	public class MicrosoftAuthentication : IOauthAuthenticator
		{
		/// <summary>
		/// Tenant segment of every login endpoint URL; it is copied from ApiKey only in the
		/// constructor, so later changes to the account's ApiKey are not picked up.
		/// </summary>
		private string _tenantId = "";
		private const string _clientId = "YOUR_CLIENT_ID";
		public Entities.Admin.Classes.IntegrationAccount IntegrationAccount { get; set; }
		public ShowAuthenticationFormDelegate ShowAuthenticationForm { get; set; }

		public MicrosoftAuthentication(Entities.Admin.Classes.IntegrationAccount account)
			{
			IntegrationAccount = account;
			_tenantId = account.ApiKey;
			}

		/// <summary>
		/// True only once the stored expiry is strictly in the past; an expiry equal to now reports
		/// false, and no early margin is applied.
		/// </summary>
		public bool TimeToRefresh()
			{
			return IntegrationAccount.TokenExpires < DateTime.UtcNow;
			}

		/// <summary>
		/// Posts the stored refresh token to the tenant token endpoint and writes the new access
		/// token and expiry back onto the account. The reply must contain expires_in and
		/// access_token, or the dictionary lookups throw. The refresh token is replaced only when a
		/// non-empty one comes back, so a reply without one keeps the old token. Returns the raw
		/// RestSharp response.
		/// </summary>
		public object Refresh()
			{
			var client = new RestClient("https://login.microsoftonline.com/" + _tenantId + "/oauth2/v2.0/token");
			client.Timeout = -1;
			var request = new RestRequest(Method.POST);
			request.AlwaysMultipartFormData = true;
			request.AddParameter("client_id", _clientId);
			request.AddParameter("refresh_token", IntegrationAccount.RefreshToken);
			request.AddParameter("grant_type", "refresh_token");
			IRestResponse response = client.Execute(request);
			Dictionary<string, string> jsonResponse = JsonConvert.DeserializeObject<Dictionary<string, string>>(response.Content);
			IntegrationAccount.TokenExpires = GetTokenExpirationDateTime(jsonResponse["expires_in"]);
			IntegrationAccount.AccessToken = jsonResponse["access_token"];
			if (jsonResponse.TryGetValue("refresh_token", out string newRefreshToken) && !string.IsNullOrEmpty(newRefreshToken))
				IntegrationAccount.RefreshToken = newRefreshToken;
			return response;
			}

		/// <summary>
		/// Runs the whole interactive sign-in and returns 0 once the account holds tokens; HTTP,
		/// polling or token-parsing failures propagate as exceptions. The user code is shown before
		/// the browser opens, and a null delegate is skipped.
		/// </summary>
		public async Task<int> Authenticate()
			{
			var client = new HttpClient();

			var authResponse = await StartDeviceFlowAsync(client);

			ShowAuthenticationForm?.Invoke(authResponse.UserCode);
			OpenWebPage(authResponse.VerificationUri);

			var tokenResponse = await GetTokenAsync(client, authResponse);

			IntegrationAccount.AccessToken = tokenResponse.AccessToken;
			IntegrationAccount.AccountId = GetEmailAddressFromIdToken(tokenResponse.IdToken);
			IntegrationAccount.RefreshToken = tokenResponse.RefreshToken;
			// This expiry from the device-flow reply is replaced by the Refresh call below, which
			// also stores a new access token and possibly a new refresh token.
			IntegrationAccount.TokenExpires = DateTime.UtcNow.AddSeconds(tokenResponse.ExpiresIn);
			IntegrationAccount.AuthenticationType = "OAUTH2";
			Refresh();
			return 0;
			}

		private void OpenWebPage(string url)
			{
			Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
			}

		/// <summary>
		/// Requests a device code whose scopes cover sign-in identity, offline access (needed to
		/// receive a refresh token) and IMAP and SMTP mail use. A non-success status throws, and
		/// System.Text.Json reads the reply because it is the serializer that honours the
		/// JsonPropertyName attributes.
		/// </summary>
		private async Task<DeviceAuthorizationResponse> StartDeviceFlowAsync(HttpClient client)
			{
			string tokenEndpoint = "https://login.microsoftonline.com/" + _tenantId + "/oauth2/v2.0/devicecode";
			var request = new HttpRequestMessage(HttpMethod.Post, tokenEndpoint)
				{
				Content = new FormUrlEncodedContent(new Dictionary<string, string>
					{
						{"client_id", _clientId},
						{"scope", "openid profile offline_access https://outlook.office365.com/IMAP.AccessAsUser.All https://outlook.office365.com/SMTP.Send"}
					})
				};

			var response = await client.SendAsync(request);
			response.EnsureSuccessStatusCode();

			return System.Text.Json.JsonSerializer.Deserialize<DeviceAuthorizationResponse>(await response.Content.ReadAsStringAsync());
			}

		/// <summary>
		/// Polls with the device code until the user completes sign-in, waiting pollingDelay
		/// seconds between attempts, starting from the server's interval. Each slow_down adds five
		/// seconds, so an interval of 5 becomes 10 after one and 15 after two, while
		/// authorization_pending keeps the delay. Any other error code throws with the server's
		/// description, and nothing else stops the loop.
		/// </summary>
		private async Task<TokenResponse> GetTokenAsync(HttpClient client, DeviceAuthorizationResponse authResponse)
			{
			string tokenEndpoint = "https://login.microsoftonline.com/" + _tenantId + "/oauth2/v2.0/token";

			int pollingDelay = authResponse.Interval;
			while (true)
				{
				var request = new HttpRequestMessage(HttpMethod.Post, tokenEndpoint)
					{
					Content = new FormUrlEncodedContent(new Dictionary<string, string>
						{
							{"grant_type", "urn:ietf:params:oauth:grant-type:device_code"},
							{"device_code", authResponse.DeviceCode},
							{"client_id", _clientId}
						})
					};

				var response = await client.SendAsync(request);
				var responseContent = await response.Content.ReadAsStringAsync();

				if (response.IsSuccessStatusCode)
					{
					return System.Text.Json.JsonSerializer.Deserialize<TokenResponse>(responseContent);
					}

				var errorResponse = System.Text.Json.JsonSerializer.Deserialize<TokenErrorResponse>(responseContent);

				switch (errorResponse.Error)
					{
					case "authorization_pending":
						// Continue polling
						break;
					case "slow_down":
						pollingDelay += 5;
						break;
					default:
						throw new Exception("Authorization failed: " + errorResponse.Error + " - " + errorResponse.ErrorDescription);
					}

				await Task.Delay(TimeSpan.FromSeconds(pollingDelay));
				}
			}

		private async Task<TokenResponse> GetRefreshTokenAsync(HttpClient client, DeviceAuthorizationResponse authResponse)
			{
			string tokenEndpoint = "https://login.microsoftonline.com/" + _tenantId + "/oauth2/v2.0/token";

			int pollingDelay = authResponse.Interval;
			while (true)
				{
				var request = new HttpRequestMessage(HttpMethod.Post, tokenEndpoint)
					{
					Content = new FormUrlEncodedContent(new Dictionary<string, string>
						{
							{"grant_type", "urn:ietf:params:oauth:grant-type:device_code"},
							{"client_id", _clientId},
							{"scope", "openid profile offline_access https://outlook.office.com/IMAP.AccessAsUser.All https://outlook.office.com/SMTP.Send"}
						})
					};

				var response = await client.SendAsync(request);
				var responseContent = await response.Content.ReadAsStringAsync();

				if (response.IsSuccessStatusCode)
					{
					return System.Text.Json.JsonSerializer.Deserialize<TokenResponse>(responseContent);
					}

				var errorResponse = System.Text.Json.JsonSerializer.Deserialize<TokenErrorResponse>(responseContent);

				switch (errorResponse.Error)
					{
					case "authorization_pending":
						// Continue polling
						break;
					case "slow_down":
						pollingDelay += 5;
						break;
					default:
						throw new Exception("Authorization failed: " + errorResponse.Error + " - " + errorResponse.ErrorDescription);
					}

				await Task.Delay(TimeSpan.FromSeconds(pollingDelay));
				}
			}

		/// <summary>
		/// Returns the preferred_username claim of the id token, which becomes the account id; if
		/// the token lacks that claim, emailClaim is null and reading Value throws.
		/// </summary>
		private string GetEmailAddressFromIdToken(string idToken)
			{
			var tokenHandler = new JwtSecurityTokenHandler();
			var jwtToken = tokenHandler.ReadToken(idToken) as JwtSecurityToken;
			var emailClaim = jwtToken.Claims.FirstOrDefault(claim => claim.Type == "preferred_username");
			return emailClaim.Value;
			}

		/// <summary>
		/// Converts an expires_in seconds string to an absolute UTC time: "3600" gives now plus
		/// 3600 seconds, and null or empty falls back to 3599. The text must be a whole number
		/// within the range of a short, or short.Parse throws.
		/// </summary>
		private DateTime GetTokenExpirationDateTime(string expiresIn)
			{
			int expiration;
			if (!string.IsNullOrEmpty(expiresIn))
				{
				expiration = short.Parse(expiresIn);
				}
			else
				{
				expiration = 3599;
				}

			return DateTime.UtcNow.AddSeconds(expiration);
			}
		/// <summary>
		/// Device-code reply: DeviceCode feeds the polling requests, UserCode is shown to the user,
		/// VerificationUri is opened in the browser and Interval seeds the polling delay in
		/// seconds.
		/// </summary>
		private class DeviceAuthorizationResponse
			{
			[JsonPropertyName("device_code")]
			public string DeviceCode { get; set; }

			[JsonPropertyName("user_code")]
			public string UserCode { get; set; }

			[JsonPropertyName("verification_uri")]
			public string VerificationUri { get; set; }

			[JsonPropertyName("expires_in")]
			public int ExpiresIn { get; set; }

			[JsonPropertyName("interval")]
			public int Interval { get; set; }
			}

		private class TokenErrorResponse
			{
			[JsonPropertyName("error")]
			public string Error { get; set; }

			[JsonPropertyName("error_description")]
			public string ErrorDescription { get; set; }
			}

		private class TokenResponse
			{
			[JsonPropertyName("access_token")]
			public string AccessToken { get; set; }

			[JsonPropertyName("id_token")]
			public string IdToken { get; set; }

			[JsonPropertyName("refresh_token")]
			public string RefreshToken { get; set; }

			[JsonPropertyName("token_type")]
			public string TokenType { get; set; }

			[JsonPropertyName("expires_in")]
			public int ExpiresIn { get; set; }

			[JsonPropertyName("scope")]
			public string Scope { get; set; }
			}
		}
	}
