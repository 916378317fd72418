/*
 * Creates the brand's ResourcesAdapter behind IResourceAdapter and prints what the client would
 * read from it. It prints the parameterless bool switches found by reflection, a few checks with
 * arguments, the theme colours as hex stops, the window strategies and sample texts. Last comes
 * the custom error text for each integer on the command line.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using Torvano.Client.Interfaces;

namespace Torvano.Client.Resources.Soldelor.Example
{
	// Does the trading client's part: creates the brand's adapter and prints what the client reads from it.
	public static class Program
	{
		public static void Main(string[] args)
		{
			IResourceAdapter adapter = new ResourcesAdapter();

			// Reflecting over the interface, not the class, lists only IResourceAdapter members.
			// The filter keeps parameterless bool methods such as HasTrade; bool checks that take
			// arguments are called by hand below.
			foreach (MethodInfo method in typeof(IResourceAdapter).GetMethods())
			{
				if (method.ReturnType == typeof(bool) && method.GetParameters().Length == 0)
				{
					Console.WriteLine("{0}: {1}", method.Name, method.Invoke(adapter, null));
				}
			}
			Console.WriteLine("IsLanguageSupported(1): {0}", adapter.IsLanguageSupported(1));
			Console.WriteLine("IsDateForLmtSupported(FN): {0}", adapter.IsDateForLmtSupported("FN"));
			Console.WriteLine("IsDisplayBalance(1, 2): {0}", adapter.IsDisplayBalance("1", "2"));
			Console.WriteLine("Account filters: {0}", String.Join(", ", adapter.GetAccountFilters()));
			Console.WriteLine("My account tabs: {0}", String.Join(", ", adapter.GetMyAccountTabs()));

			Console.WriteLine("Tab colours: {0}", Stops(adapter.GetTabButtonSelectedColors()));
			Console.WriteLine("Tab bottom colours: {0}", Stops(adapter.GetTabBottomButtonSelectedColors()));
			Console.WriteLine("Main background colours: {0}", Stops(adapter.GetMainBackgroundGradientColors()));
			Console.WriteLine("Main tool strip colours: {0}", Stops(adapter.GetMainToolstripGradientColors()));
			foreach (var buttonColor in adapter.GetButtonColors())
			{
				Console.WriteLine("Button colour {0}: {1}", buttonColor.Key, Stops(buttonColor.Value));
			}

			ILoginResponseWindowStrategy login = adapter.GetLoginResponseWindowStrategy();
			Console.WriteLine("Login response: commissions {0}, disclaimer {1}", login.IsShowComissions, login.IsShowDisclaimer);
			Console.WriteLine("FN take profit: {0}", adapter.GetShowFNTakeProfit().IsShowFNTakeProfit);
			IGoldStrategy gold = adapter.GetGoldStrategy();
			Console.WriteLine("Gold: category {0}, menu \"{1}\", sub-menu \"{2}\", popup \"{3}\", image {4}x{5}",
				gold.DictionaryCategory, gold.MenuTitle, gold.SubMenuTitle, gold.PopupTitle, gold.NotifColImage.Width, gold.NotifColImage.Height);

			Console.WriteLine("Cash remainder: {0}", adapter.GetCashRemainderText());
			Console.WriteLine("LoginTitle, language 1: {0}", adapter.GetTextField("LoginTitle", 1));
			Console.WriteLine("LoginTitle, language 2: {0}", adapter.GetTextField("LoginTitle", 2));

			foreach (string arg in args)
			{
				// A non-numeric argument makes int.Parse throw FormatException and ends the run
				// after what has already been printed.
				int code = int.Parse(arg);
				// The tests expect GetForiegnCustomErrorCode to throw KeyNotFoundException for an
				// unknown code such as 9999, so the check comes first.
				if (adapter.HasForiegnCustomErrorCode(code))
				{
					Console.WriteLine("Error {0}: {1}", code, adapter.GetForiegnCustomErrorCode(code));
				}
				else
				{
					Console.WriteLine("Error {0}: no custom text", code);
				}
			}
		}

		/// <summary>
		/// Formats each colour as #RRGGBB, dropping alpha, and joins them with arrows:
		/// Color.FromArgb(22, 27, 30) becomes #161B1E. A single button colour gives one code
		/// without arrows.
		/// </summary>
		private static string Stops(params Color[] colors)
		{
			return String.Join(" -> ", colors.Select(color => String.Format("#{0:X2}{1:X2}{2:X2}", color.R, color.G, color.B)));
		}
	}
}
