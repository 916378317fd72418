// Stand-in for the trading client's Torvano.Client.Interfaces (the host, not rebuilt here): what a
// brand's resources assembly offers the client, and the window strategies that it hands back.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Torvano.Client.Framework.Personalizition;

namespace Torvano.Client.Interfaces
{
	public interface IResourceAdapter
	{
		Stream GetFile(string FileName);
		IEnumerable<string> GetAccountFilters();
		IEnumerable<MyAccountMainFormTabs> GetMyAccountTabs();
		bool HasExternalLinksInMenu();
		bool HasTreeMap();
		bool AllowDerivativesInEquitiesBook();
		String GetCashRemainderText();
		bool ShowInUSDCheckbox();
		bool ExtraDataInAccountView();
		bool IsProtfolioManadatory();
		bool IsNewEquitySupported();
		bool ShowSideBarTree();
		bool HasAdvancedTrade();
		bool HasTrade();
		bool HasAlgoTrade();
		bool HasPanic();
		bool HasCopyExcelCode();
		bool HasExcelMenuItems();
		bool HasPersonalTablesMenuItem();
		bool HasPasNoaMenuItem();
		bool HasCompareIndicesMenuItem();
		bool HasLaunchBarSetupMenuItem();
		bool HasMultiIndicesGraphMenuItem();
		bool HasMarketMenu();
		bool HasForeignMenu();
		bool HasAccountMenu();
		bool HasHelpMenu();
		bool HasTradeTables();
		bool HasOrderGraphs();
		bool HasStrategyCenter();
		bool HasStocskExchangeDayTrader();
		bool HasFuturesExchangeDayTrader();
		bool HasClickTradeEquities();
		bool HasClickTradeDerivatives();
		bool HasChat();
		bool HasAdvancedStockTrading();
		bool HasOrderBasket();
		bool HasIceberg();
		bool HasLiteLaunchBar();
		bool HasStandardCalc();
		bool HasMiniSystemConfig();
		bool HasWizard();
		bool HasActiveTrader();
		bool RelocateTechAnalysis();
		bool RelocateOnlineBalance();
		bool HasBondPayment();
		Image GetImage(string imageName);
		ILoginResponseWindowStrategy GetLoginResponseWindowStrategy();
		IShowFNTakeProfitStrategy GetShowFNTakeProfit();
		Icon GetIcon(string imageName);
		IGoldStrategy GetGoldStrategy();
		Color[] GetTabBottomButtonSelectedColors();
		Color[] GetTabButtonSelectedColors();
		Color[] GetMainBackgroundGradientColors();
		Color[] GetMainToolstripGradientColors();
		Dictionary<ButtonColorTypes, Color> GetButtonColors();
		void OverrideTextBlock(string type, string textBlock);
		bool HasDefaultLayout();
		string GetDefaultLayout();
		string GetTextBlock(string type);
		string GetTextField(string type, int langaugeCode);
		Color getForeColorByControlType(Control control);
		bool HasForiegnCustomErrorCode(int errorCode);
		string GetForiegnCustomErrorCode(int errorCode);
		bool IsLanguageSupported(int langCode);
		bool IsDisplayBalance(string recordType, string groupType);
		IAbount GetFormAbout(String userCode, Assembly mainAssembly, Func<char, char> equtiesStateHandler, Func<char, char> optionsStateHandler);
		bool IsDateForLmtSupported(string source);
		void OverrideForiegnCustomErrorCodes(string textBlock);
		string GetOpenEquityErrorCode(int errorCode);
		bool HasForiegnCustomDetails(int code);
		string GetForiegnCustomDetails(int code);
		bool IsUpdateClickChargeDetails();
	}

	public interface ILoginResponseWindowStrategy
	{
		bool IsShowComissions { get; }
		bool IsShowDisclaimer { get; }
	}

	public interface IShowFNTakeProfitStrategy
	{
		bool IsShowFNTakeProfit { get; }
	}

	public interface IGoldStrategy
	{
		int DictionaryCategory { get; }
		string MenuTitle { get; }
		string SubMenuTitle { get; }
		string PopupTitle { get; }
		Image NotifColImage { get; }
	}

	public interface IAbount
	{
	}
}
