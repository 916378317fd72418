/*
 * xUnit facts that pin the Soldelor brand's answers to IResourceAdapter: embedded files, switches,
 * colours, window strategies, text blocks and fields, error codes and detail texts. xUnit builds a
 * new instance of the class for each fact, so each fact gets its own ResourcesAdapter in
 * m_Adapter. The detail texts are compared with the client's ConstTexts dictionary.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Torvano.Client.Framework.Personalizition;
using Torvano.Client.Interfaces;
using Xunit;

namespace Torvano.Client.Resources.Soldelor.Tests
{
	public class ResourcesAdapterTests
	{
		// Created and held as the client does.
		private readonly IResourceAdapter m_Adapter = new ResourcesAdapter();

		/// <summary>
		/// A Label subclass, so the colour fact can show that only the exact Label type is forced
		/// to black.
		/// </summary>
		private class OwnLabel : Label
		{
		}

		[Fact]
		public void EmbeddedFilesAreFoundByDottedName()
		{
			Assert.NotNull(m_Adapter.GetFile("Texts.ErrorCodes.txt"));
			Assert.Null(m_Adapter.GetFile("Texts.Missing.txt"));
			Assert.Equal(1, m_Adapter.GetImage("Trade.one_but.gif").Width);
			Assert.Equal(16, m_Adapter.GetIcon("App.ico").Width);
		}

		[Fact]
		public void SwitchesGiveTheBrandsAnswers()
		{
			var off = new[] { "HasExternalLinksInMenu", "HasTreeMap", "AllowDerivativesInEquitiesBook", "ExtraDataInAccountView", "HasAlgoTrade",
				"HasPanic", "HasLiteLaunchBar", "HasMiniSystemConfig", "RelocateTechAnalysis", "RelocateOnlineBalance", "HasDefaultLayout" };
			foreach (MethodInfo method in typeof(IResourceAdapter).GetMethods().Where(m => m.ReturnType == typeof(bool) && m.GetParameters().Length == 0))
			{
				// Switches named in off must answer false and every other parameterless bool
				// switch true. The method name is the failure message, so a broken switch names
				// itself.
				Assert.True(!off.Contains(method.Name) == (bool)method.Invoke(m_Adapter, null), method.Name);
			}
			Assert.Equal(new[] { "Account", "Name" }, m_Adapter.GetAccountFilters());
			Assert.Equal((MyAccountMainFormTabs[])Enum.GetValues(typeof(MyAccountMainFormTabs)), m_Adapter.GetMyAccountTabs());
			// HasDefaultLayout is in off, and asking for the layout anyway throws
			// NotSupportedException.
			Assert.Throws<NotSupportedException>(() => m_Adapter.GetDefaultLayout());
			Assert.True(m_Adapter.IsLanguageSupported(1));
			Assert.False(m_Adapter.IsLanguageSupported(2));
			Assert.True(m_Adapter.IsDateForLmtSupported("FN"));
			Assert.False(m_Adapter.IsDateForLmtSupported("TA"));
			Assert.True(m_Adapter.HasForiegnCustomDetails(1));
		}

		[Fact]
		public void BalanceShowsForRecordMinusOneOrRecordOneInGroupTwo()
		{
			// The padding shows that values are trimmed. Record -1 shows the balance in group 7,
			// record 1 in group 2 but not group 3, and record 2 not in group 2.
			Assert.True(m_Adapter.IsDisplayBalance(" -1 ", "7"));
			Assert.True(m_Adapter.IsDisplayBalance("1 ", " 2"));
			Assert.False(m_Adapter.IsDisplayBalance("1", "3"));
			Assert.False(m_Adapter.IsDisplayBalance("2", "2"));
		}

		[Fact]
		public void ThemeColours()
		{
			Color[] tab = { Color.FromArgb(22, 27, 30), Color.FromArgb(99, 99, 99) };
			Assert.Equal(tab, m_Adapter.GetTabButtonSelectedColors());
			Assert.Equal(tab, m_Adapter.GetTabBottomButtonSelectedColors());
			Assert.Equal(new[] { Color.FromArgb(40, 164, 56), Color.FromArgb(215, 239, 200) }, m_Adapter.GetMainBackgroundGradientColors());
			Assert.Equal(new[] { Color.FromArgb(2, 197, 75), Color.FromArgb(0, 90, 33) }, m_Adapter.GetMainToolstripGradientColors());
			Dictionary<ButtonColorTypes, Color> buttons = m_Adapter.GetButtonColors();
			// Eight entries, one for each ButtonColorTypes member.
			Assert.Equal(8, buttons.Count);
			Assert.Equal(Color.FromArgb(22, 114, 53), buttons[ButtonColorTypes.Clicked]);
			Assert.Equal(Color.FromArgb(144, 144, 144), buttons[ButtonColorTypes.SelectedDisabledBorder]);
		}

		[Fact]
		public void OnlyAPlainLabelIsForcedToBlack()
		{
			Assert.Equal(Color.Black, m_Adapter.getForeColorByControlType(new Label { ForeColor = Color.Red }));
			// A Label subclass and a Button keep their own red, so the adapter matches the exact
			// type rather than anything assignable to Label.
			Assert.Equal(Color.Red, m_Adapter.getForeColorByControlType(new OwnLabel { ForeColor = Color.Red }));
			Assert.Equal(Color.Red, m_Adapter.getForeColorByControlType(new Button { ForeColor = Color.Red }));
		}

		[Fact]
		public void WindowStrategies()
		{
			ILoginResponseWindowStrategy login = m_Adapter.GetLoginResponseWindowStrategy();
			Assert.True(login.IsShowComissions && login.IsShowDisclaimer);
			Assert.False(m_Adapter.GetShowFNTakeProfit().IsShowFNTakeProfit);
			IGoldStrategy gold = m_Adapter.GetGoldStrategy();
			Assert.Equal(957, gold.DictionaryCategory);
			Assert.Equal(new[] { "Gold", "Gold trading", "Gold trade notice" }, new[] { gold.MenuTitle, gold.SubMenuTitle, gold.PopupTitle });
			Assert.Equal(1, gold.NotifColImage.Height);
		}

		[Fact]
		public void TextBlockIsEmbeddedUnlessOverridden()
		{
			Assert.StartsWith("2001|", m_Adapter.GetTextBlock("OpenEquityErrorCodes"));
			m_Adapter.OverrideTextBlock("OpenEquityErrorCodes", "7|own");
			Assert.Equal("7|own", m_Adapter.GetTextBlock("OpenEquityErrorCodes"));
			// An unknown block type throws ArgumentNullException rather than giving null or empty
			// text.
			Assert.Throws<ArgumentNullException>(() => m_Adapter.GetTextBlock("Missing"));
		}

		[Fact]
		public void TextFieldByLanguage()
		{
			Assert.Equal("Soldelor Trade", m_Adapter.GetTextField("LoginTitle", 1));
			Assert.Equal("Soldelor Trade - English", m_Adapter.GetTextField("LoginTitle", 3));
			// A key starting with '#' finds no text, giving the same empty string as an unknown
			// key.
			Assert.Equal("", m_Adapter.GetTextField("# Language 1: \"key", 1));
			Assert.Equal("", m_Adapter.GetTextField("Missing", 1));
		}

		[Fact]
		public void ErrorCodesFromTheEmbeddedFilesAndOverrides()
		{
			Assert.True(m_Adapter.HasForiegnCustomErrorCode(1002));
			Assert.False(m_Adapter.HasForiegnCustomErrorCode(9999));
			Assert.Throws<KeyNotFoundException>(() => m_Adapter.GetForiegnCustomErrorCode(9999));
			// Override text is code|text lines split by CRLF. It replaces code 1002, adds 4000 and
			// leaves 1001 with its embedded text.
			m_Adapter.OverrideForiegnCustomErrorCodes("1002|Closed today\r\n4000|Added");
			Assert.Equal("Closed today", m_Adapter.GetForiegnCustomErrorCode(1002));
			Assert.Equal("Added", m_Adapter.GetForiegnCustomErrorCode(4000));
			Assert.StartsWith("The order was refused", m_Adapter.GetForiegnCustomErrorCode(1001));
			Assert.Equal("The account has no open equity for this security.", m_Adapter.GetOpenEquityErrorCode(2001));
		}

		[Fact]
		public void ErrorCodesOverriddenBeforeTheFirstLookup()
		{
			// Overriding before any lookup still keeps the embedded codes, so the override merges
			// into them.
			m_Adapter.OverrideForiegnCustomErrorCodes("4000|Added");
			Assert.True(m_Adapter.HasForiegnCustomErrorCode(1001));
			Assert.True(m_Adapter.HasForiegnCustomErrorCode(4000));
		}

		[Fact]
		public void ClientTexts()
		{
			Assert.Equal("Cash remainder", m_Adapter.GetCashRemainderText());
			int[] moved = { 15, 14, 5, 4, 10, 9 };
			for (int i = 0; i < moved.Length; i++)
			{
				// Detail codes 15, 14, 5, 4, 10 and 9 must match ConstTexts category 25 entries 60
				// to 65 in order. For i = 3, code 4 meets GetTextFor(63, 25), which the next
				// assertion also pins to Order filled abroad.
				Assert.Equal(Torvano.Client.Framework.Utils.ConstTexts.Instance.GetTextFor(60 + i, 25), m_Adapter.GetForiegnCustomDetails(moved[i]));
			}
			Assert.Equal("Order filled abroad", m_Adapter.GetForiegnCustomDetails(4));
			Assert.Equal("Order received", m_Adapter.GetForiegnCustomDetails(1));
		}

		[Fact]
		public void BrandBringsNoAboutForm()
		{
			// Identity handlers are enough, since the brand is expected to return null.
			Assert.Null(m_Adapter.GetFormAbout("user", typeof(ResourcesAdapter).Assembly, c => c, c => c));
		}
	}
}
