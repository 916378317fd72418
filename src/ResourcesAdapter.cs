/*
 * Serves a trading client's resources and settings from this assembly: embedded files, images,
 * icons and text, fixed feature flags, colour sets and error-code texts. Every embedded lookup
 * goes through GetFile, which prefixes the resource name with the assembly name. Text blocks can
 * be overridden in memory, and GetTextBlock checks those overrides before it reads embedded files.
 * Both error-code maps are parsed from text blocks on first use and then cached. An "ErrorCodes"
 * override therefore only takes effect if it is set before the first error-code lookup; after
 * that, OverrideForiegnCustomErrorCodes merges into the cached map.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using Torvano.Client.Framework.Personalizition;
using Torvano.Client.Interfaces;
using Torvano.Client.Framework.Utils;

namespace Torvano.Client.Resources.Soldelor
{
	public class ResourcesAdapter : IResourceAdapter
	{
		/// <summary>
		/// Text overrides keyed by block type, written by OverrideTextBlock and read first by
		/// GetTextBlock. A later override for the same type replaces the earlier one.
		/// </summary>
		private readonly Dictionary<string, string> m_TextBlocks = new Dictionary<string, string>();

		#region IResourceAdapter Members

		/// <summary>
		/// The manifest name is the assembly's simple name, a dot and FileName. For an assembly
		/// named X, "Trade.one_but.gif" becomes "X.Trade.one_but.gif". GetManifestResourceStream
		/// returns null when no resource has that name.
		/// </summary>
		public Stream GetFile(string FileName)
		{
			String assemblyName = Assembly.GetExecutingAssembly().GetName().Name;

			return Assembly.GetExecutingAssembly().GetManifestResourceStream(assemblyName + "." + FileName);
		}

		public IEnumerable<string> GetAccountFilters()
		{
			return new[] { "Account", "Name" };
		}

		public IEnumerable<MyAccountMainFormTabs> GetMyAccountTabs()
		{
			// The cast is valid because Enum.GetValues returns an array typed as the enum itself.
			// It holds every declared value, ordered by underlying value.
			return (MyAccountMainFormTabs[])Enum.GetValues(typeof(MyAccountMainFormTabs));
		}

		public bool HasExternalLinksInMenu()
		{
			return false;
		}

		public bool HasTreeMap()
		{
			return false;
		}

		public bool AllowDerivativesInEquitiesBook()
		{
			return false;
		}

		public String GetCashRemainderText()
		{
			return ConstTexts.Instance.GetTextFor(1, 360);
		}

		public bool ShowInUSDCheckbox()
		{
			return true;
		}

		public bool ExtraDataInAccountView()
		{
			return false;
		}

		public bool IsProtfolioManadatory()
		{
			return true;
		}

		public bool IsNewEquitySupported()
		{
			return true;
		}

		public bool ShowSideBarTree()
		{
			return true;
		}

		public bool HasAdvancedTrade()
		{
			return true;
		}

		public bool HasTrade()
		{
			return true;
		}

		public bool HasAlgoTrade()
		{
			return false;
		}

		public bool HasPanic()
		{
			return false;
		}

		public bool HasCopyExcelCode()
		{
			return true;
		}

		public bool HasExcelMenuItems()
		{
			return true;
		}

		public bool HasPersonalTablesMenuItem()
		{
			return true;
		}

		public bool HasPasNoaMenuItem()
		{
			return true;
		}

		public bool HasCompareIndicesMenuItem()
		{
			return true;
		}

		public bool HasLaunchBarSetupMenuItem()
		{
			return true;
		}

		public bool HasMultiIndicesGraphMenuItem()
		{
			return true;
		}

		public bool HasMarketMenu()
		{
			return true;
		}

		public bool HasForeignMenu()
		{
			return true;
		}

		public bool HasAccountMenu()
		{
			return true;
		}

		public bool HasHelpMenu()
		{
			return true;
		}

		public bool HasTradeTables()
		{
			return true;
		}

		public bool HasOrderGraphs()
		{
			return true;
		}

		public bool HasStrategyCenter()
		{
			return true;
		}

		public bool HasStocskExchangeDayTrader()
		{
			return true;
		}

		public bool HasFuturesExchangeDayTrader()
		{
			return true;
		}

		public bool HasClickTradeEquities()
		{
			return true;
		}

		public bool HasClickTradeDerivatives()
		{
			return true;
		}

		public bool HasChat()
		{
			return true;
		}

		public bool HasAdvancedStockTrading()
		{
			return true;
		}

		public bool HasOrderBasket()
		{
			return true;
		}


		public bool HasIceberg()
		{
			return true;
		}

		public bool HasLiteLaunchBar()
		{
			return false;
		}

		public bool HasStandardCalc()
		{
			return true;
		}

		public bool HasMiniSystemConfig()
		{
			return false;
		}

		public bool HasWizard()
		{
			return true;
		}

		public bool HasActiveTrader()
		{
			return true;
		}

		public bool RelocateTechAnalysis()
		{
			return false;
		}

		public bool RelocateOnlineBalance()
		{
			return false;
		}

		public bool HasBondPayment()
		{
			return true;
		}

		public Image GetImage(string imageName)
		{
			// The stream is left open because an Image built from a stream needs that stream for
			// the image's whole lifetime.
			return Image.FromStream(GetFile(imageName));
		}

		public ILoginResponseWindowStrategy GetLoginResponseWindowStrategy()
		{
			return new LoginResponseWindowStrategy()
			{
				IsShowComissions = true,
				IsShowDisclaimer = true
			};
		}


		public IShowFNTakeProfitStrategy GetShowFNTakeProfit()
		{
			return new ShowFNTakeProfitStrategy()
			{
				IsShowFNTakeProfit = false
			};
		}

		public Icon GetIcon(string imageName)
		{
			// The icon reads its data when it is made, so its stream is disposed here.
			using (Stream iconStream = GetFile(imageName))
			{
				return new Icon(iconStream);
			}
		}

		public IGoldStrategy GetGoldStrategy()
		{
			// The dictionary category and all three titles use the same category number. The
			// notification image comes through GetImage, so it resolves as an embedded resource of
			// this assembly.
			return new GoldStrategy()
			{
				DictionaryCategory = 957,
				MenuTitle = ConstTexts.Instance.GetTextFor(9, 957),
				SubMenuTitle = ConstTexts.Instance.GetTextFor(1, 957),
				PopupTitle = ConstTexts.Instance.GetTextFor(8, 957),
				NotifColImage = GetImage(@"Trade.one_but.gif"),
			};
		}

		/// <summary>
		/// These hex values equal the decimal colours in GetTabButtonSelectedColors: 0x16,0x1b,0x1e
		/// is 22,27,30, and 0x63 is 99.
		/// </summary>
		public Color[] GetTabBottomButtonSelectedColors()
		{
			return new[]{
				 Color.FromArgb(0x16, 0x1b, 0x1e),
				 Color.FromArgb(0x63,0x63,0x63),
			};
		}
		public Color[] GetTabButtonSelectedColors()
		{
			return new[]{
				 Color.FromArgb(22, 27, 30),
                Color.FromArgb(99, 99, 99),};
		}

		public Color[] GetMainBackgroundGradientColors()
		{
			return new[]{ Color.FromArgb(40, 164, 56),
                  Color.FromArgb(215, 239, 200), };
		}


		public Color[] GetMainToolstripGradientColors()
		{

			return new[]{ 
                Color.FromArgb(0x02,0xC5,0x4B),
                Color.FromArgb(0x00,0x5A,0x21), };
		}

		public Dictionary<ButtonColorTypes, Color> GetButtonColors()
		{
			return new Dictionary<ButtonColorTypes, Color>()
                {                    
                    {ButtonColorTypes.Border,Color.FromArgb(126,221,144)},
                    {ButtonColorTypes.SelectedBorder,Color.FromArgb(77,168,47)},
                    {ButtonColorTypes.Pressed,Color.FromArgb(39, 132, 69)},
                    {ButtonColorTypes.Clicked,Color.FromArgb(22, 114, 53)},
                    {ButtonColorTypes.TextBoxBorder,Color.FromArgb(126,221,144)},
                    {ButtonColorTypes.TextBoxBorder2,Color.FromArgb(77,168,47)},
                    {ButtonColorTypes.DisabledBorder,Color.FromArgb(201,201,201)},
                    {ButtonColorTypes.SelectedDisabledBorder,Color.FromArgb(144,144,144)},
                  };
		}

		/// <summary>
		/// For "ErrorCodes", this only takes effect if it is called before any error-code method
		/// has filled the cache.
		/// </summary>
		public void OverrideTextBlock(string type, string textBlock)
		{
			m_TextBlocks[type] = textBlock;
		}

		public bool HasDefaultLayout()
		{
			return false;
		}

		/// <summary>
		/// Always throws. Callers are expected to check HasDefaultLayout, which returns false,
		/// before calling this.
		/// </summary>
		public string GetDefaultLayout()
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// An override wins. Otherwise the embedded file "Texts.&lt;type&gt;.txt" is read, for
		/// example "Texts.ErrorCodes.txt" for type "ErrorCodes". File contents are not cached, so
		/// each call reads the resource again.
		/// </summary>
		public string GetTextBlock(string type)
		{
			if (m_TextBlocks.ContainsKey(type))
			{
				return m_TextBlocks[type];
			}

			Stream textFileStream = GetFile("Texts." + type + ".txt");
			using (var reader = new StreamReader(textFileStream))
			{
				return reader.ReadToEnd();
			}
		}

		public string GetTextField(string type, int langaugeCode)
		{
			// Language code 1 selects the base file, and every other code selects the ENG file.
			string fileName = langaugeCode == 1 ? "Texts.DiffText.txt" : "Texts.DiffText.ENG.txt";
			Stream textFileStream = GetFile(fileName);
			using (var reader = new StreamReader(textFileStream))
			{
				while (!reader.EndOfStream)
				{
					string line = reader.ReadLine();
					// Empty lines and lines starting with '#' are skipped as comments.
					if (!String.IsNullOrEmpty(line) && !line.Substring(0, 1).Equals("#"))
					{
						// Empty fields are dropped, so "Key||Value" splits the same as
						// "Key|Value". The second field is returned for the first line whose first
						// field equals type exactly.
						string[] splittedLine = line.Split(new[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
						if (splittedLine[0] == type)
							return splittedLine[1];
					}
				}
			}
			// Reached when no line matches, so a missing key yields an empty string rather than
			// null.
			return String.Empty;
		}

		public Color getForeColorByControlType(Control control)
		{
			// The exact type comparison means subclasses of Label keep their own ForeColor rather
			// than getting black.
			if (control.GetType() == typeof(Label))
				return Color.Black;
			else
				return control.ForeColor;
		}

		#region Text Overrides

		/// <summary>
		/// Stays null until the first call that needs it, then holds the parsed "ErrorCodes" block.
		/// </summary>
		private Dictionary<int, string> m_ErrorCodes;

		public bool HasForiegnCustomErrorCode(int errorCode)
		{
			if (m_ErrorCodes == null)
			{
				LoadErrorCodes();
			}
			return m_ErrorCodes.ContainsKey(errorCode);
		}

		public string GetForiegnCustomErrorCode(int errorCode)
		{
			if (m_ErrorCodes == null)
			{
				LoadErrorCodes();
			}
			// An unknown code throws KeyNotFoundException from the indexer, so callers check
			// HasForiegnCustomErrorCode first.
			return m_ErrorCodes[errorCode];
		}

		public bool IsLanguageSupported(int langCode)
		{
			// Only language code 1 is reported as supported.
			return langCode == 1;
		}

		/// <summary>
		/// Values are trimmed before comparison. "-1" shows the balance whatever the group is;
		/// otherwise both recordType "1" and groupType "2" are required. For example, (" 1 ", "2")
		/// returns true and ("1", "3") returns false.
		/// </summary>
		public bool IsDisplayBalance(string recordType, string groupType)
		{
			if (recordType.Trim() == "-1")
			{
				return true;
			}

			if (recordType.Trim() != "1" || groupType.Trim() != "2")
			{
				return false;
			}

			if (groupType.Trim() != "2")
			{
				return false;
			}

			return true;
		}

        public IAbount GetFormAbout(String userCode, Assembly mainAssembly, Func<char, char> equtiesStateHandler, Func<char, char> optionsStateHandler)
		{
            return null;
		}

		public bool IsDateForLmtSupported(string source)
		{
			// The match is exact and case-sensitive.
			return source == "FN";
		}

		public void OverrideForiegnCustomErrorCodes(string textBlock)
		{
			// The base codes are loaded first so the override merges onto them. Codes in textBlock
			// replace entries with the same code, and all other entries are kept.
			if (m_ErrorCodes == null)
			{
				LoadErrorCodes();
			}

			Dictionary<int, string> errorCodes = ParseErrorCodesBlock(textBlock);
			foreach (int code in errorCodes.Keys)
			{
				m_ErrorCodes[code] = errorCodes[code];
			}
		}

		private void LoadErrorCodes()
		{
			string textBlock = GetTextBlock("ErrorCodes");

			m_ErrorCodes = ParseErrorCodesBlock(textBlock);
		}

		/// <summary>
		/// Splitting on '|' and on both line-break characters, with empty entries dropped, gives a
		/// flat token list that alternates code and text. "100|Bad\r\n200|Worse" gives {100: "Bad",
		/// 200: "Worse"}. A repeated code keeps its last text. A token that is not an integer makes
		/// int.Parse throw, and an odd token count makes the last i + 1 index past the array.
		/// </summary>
		private static Dictionary<int, string> ParseErrorCodesBlock(string textBlock)
		{
			var toReturn = new Dictionary<int, string>();
			string[] splittedLines = textBlock.Split(new[] { "|", "\n", "\r" }, StringSplitOptions.RemoveEmptyEntries);
			for (int i = 0; i < splittedLines.Length; i = i + 2)
			{
				toReturn[int.Parse(splittedLines[i])] = splittedLines[i + 1];
			}
			return toReturn;
		}

		/// <summary>
		/// A cache separate from m_ErrorCodes, parsed in the same format from the
		/// "OpenEquityErrorCodes" block.
		/// </summary>
		private Dictionary<int, string> m_OpenEquityErrorCodes;

		private void LoadOpenEquityErrorCodes()
		{
			string textBlock = GetTextBlock("OpenEquityErrorCodes");

			m_OpenEquityErrorCodes = ParseErrorCodesBlock(textBlock);
		}

		public string GetOpenEquityErrorCode(int errorCode)
		{
			if (m_OpenEquityErrorCodes == null)
			{
				LoadOpenEquityErrorCodes();
			}
			// An unknown code throws KeyNotFoundException, and this map has no matching Has
			// method.
			return m_OpenEquityErrorCodes[errorCode];
		}

		/// <summary>
		/// Returns true for every code, so callers never skip GetForiegnCustomDetails.
		/// </summary>
		public bool HasForiegnCustomDetails(int code)
		{
			return true;
		}

		public string GetForiegnCustomDetails(int code)
		{
			// At most one remap applies, because no target from 60 to 65 equals a later source
			// code. For example, 15 becomes 60 and 4 becomes 63, while 7 passes through unchanged
			// to the category 25 lookup.
			if (code == 15)
				code = 60;
			if (code == 14)
				code = 61;
			if (code == 5)
				code = 62;
			if (code == 4)
				code = 63;
			if (code == 10)
				code = 64;
			if (code == 9)
				code = 65;

			return ConstTexts.Instance.GetTextFor(code, 25);
		}
		#endregion

		public bool IsUpdateClickChargeDetails()
		{
			return true;
		}
		#endregion
	}
}
