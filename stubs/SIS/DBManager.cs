// Stand-in for the in-app purchase library's DBManager (namespace SIS). Funds of each virtual
// currency are kept in PlayerPrefs under the currency's name, so they persist with them and
// PlayerPrefs.DeleteAll clears them. Billing is not rebuilt: every product answers unpaid, and
// only a test's own call can mark one bought.
using System.Collections.Generic;
using UnityEngine;

namespace SIS
{
	public static class DBManager
	{
		internal static readonly HashSet<string> purchased = new HashSet<string>();

		public static int GetFunds(string currency)
		{
			return PlayerPrefs.GetInt(currency, 0);
		}

		public static void SetFunds(string currency, int value)
		{
			PlayerPrefs.SetInt(currency, value);
		}

		public static void IncreaseFunds(string currency, int value)
		{
			SetFunds(currency, GetFunds(currency) + value);
		}

		public static bool isPurchased(string productId)
		{
			return purchased.Contains(productId);
		}
	}
}
