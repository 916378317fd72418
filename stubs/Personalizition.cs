// Stand-in for the trading client's Torvano.Client.Framework.Personalizition (the host, not rebuilt
// here): the enums and window strategies that a brand's resources assembly fills in.
using System.Drawing;
using Torvano.Client.Interfaces;

namespace Torvano.Client.Framework.Personalizition
{
	public enum MyAccountMainFormTabs
	{
		Balance,
		Positions,
		Orders,
		Transactions,
	}

	public enum ButtonColorTypes
	{
		Border,
		SelectedBorder,
		Pressed,
		Clicked,
		TextBoxBorder,
		TextBoxBorder2,
		DisabledBorder,
		SelectedDisabledBorder,
	}

	public class LoginResponseWindowStrategy : ILoginResponseWindowStrategy
	{
		public bool IsShowComissions { get; set; }
		public bool IsShowDisclaimer { get; set; }
	}

	public class ShowFNTakeProfitStrategy : IShowFNTakeProfitStrategy
	{
		public bool IsShowFNTakeProfit { get; set; }
	}

	public class GoldStrategy : IGoldStrategy
	{
		public int DictionaryCategory { get; set; }
		public string MenuTitle { get; set; }
		public string SubMenuTitle { get; set; }
		public string PopupTitle { get; set; }
		public Image NotifColImage { get; set; }
	}
}
