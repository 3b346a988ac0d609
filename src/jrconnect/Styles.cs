/*
 * Defines the app's CSS: static Style fields serve as class names and are registered after the
 * ACL.NUI styles. Each Rule[] property builds Def rules from these fields. GetRules joins the
 * ACL.NUI rules with the rules collected from this type. The static constructor runs Register
 * before the first use of any Styles member, and Session calls Register again on hot reload.
 */
using ACL.CSS;
using ACL.NUI;
using ACL.UI.React;
using System.Linq;
using static ACL.CSS.DOM;
using static ACL.NUI.Styles;

namespace jrconnect
{

    internal class Styles
    {
        static Styles() => Register();

        /// <summary>
        /// Base styles are registered first, then this type's fields.
        /// </summary>
        public static void Register()
        {
            ACL.NUI.Styles.Register();
            RegisterStyles<Styles>();
        }

        /// <summary>
        /// ACL.NUI rules come first, so for equal specificity this type's rules, which come later,
        /// win in CSS.
        /// </summary>
        public Rule[] GetRules() => new ACL.NUI.Styles().GetRules().Concat(GetRulesOfType(this)).ToArray();

        /// <summary>
        /// Fixes the logo image height at 6rem.
        /// </summary>
        static Unit HeaderHeight => Unit.Rem(6);

        Rule[] Rules => RuleSet(
            Def("body")
            );

        /// <summary>
        /// The first direct child span is absolutely positioned into the 1.5em left margin, placed
        /// against the relatively positioned indented element.
        /// </summary>
        Rule[] _Indent => RuleSet(
            Def(Indent, MarginLeft("1.5em"), Relative,
                DirectChildDef("span:nth-child(1)", Left("-1.5em"), Absolute))
            );

        /// <summary>
        /// Full-size overlay with a light translucent tint that centers its content.
        /// </summary>
        Rule[] _LoginBox => RuleSet(
            Def(LoginBox, Absolute, Left0, Top0, WFull, HFull, ItemsCenter, JustifyCenter, HFull, BackgroundColor("hsla(0, 0%, 0%, 0.05)"))
            );

        Rule[] _Prosa => RuleSet(
            Def(Prosa, MaxHeight("20rem"), OverflowYAuto,
                DirectChildDef("p", LineHeight("1.2"), MarginBlock("0rem"), TextSm))
            );

        /// <summary>
        /// Borders start transparent, so the space they take stays the same and a tab or menu item
        /// marked Active only changes color, not size.
        /// </summary>
        Rule[] Navigation => RuleSet(
            Def(NavigationTab, RoundedTLg, FlexDirection("column"), Display("flex"), PX4, PY2p5, BorderBottomWidth("2px"), BorderColor("transparent"), TextGray500, BorderSolid,
                AndDef(Active, BorderBottomColor(CIColor2), TextPrimary800, FontBold),
                AndDef(":hover", BgSecondary100)),
            Def(SideMenuItem, PY2p5, PX4, TextGray500, BorderSolid, BorderRightWidth("4px"), BorderLeftWidth("2px"), BorderBottomWidth("2px"), BorderColor("transparent"),
                AndDef(Active, BorderRightColor(CIColor2), TextPrimary800, FontBold),
                AndDef(":hover", BgSecondary100))
            );

        /// <summary>
        /// A card pads all direct children by P2; Header and Detail children get P4. The three
        /// duration styles set text and background colors for the card states.
        /// </summary>
        Rule[] Vorgang => RuleSet(
            Def(VorgangBlock, M4),
            Def(VorgangBlockTitel, BgWhite, P4, MB2,
                Color("hsl(0,0%,70%)")
                ),
            Def(VorgangEnumeration, Flex, FlexWrap),
            Def(VorgangCard, LineHeight("1.5"), W72, RoundedLg, OverflowHidden,
                DirectChildDef((string?)null, P2),
                DirectChildDef(Header, P4),
                DirectChildDef(Detail, P4)
                ),
            Def(VorgangDauerOK, Color("#022e00"), BackgroundColor("#c4ffc2")),
            Def(VorgangDauerPending, Color("#292e00"), BackgroundColor("#f9ffc2")),
            Def(VorgangDauerCritical, Color("#330600"), BackgroundColor("#ffc9c2"))
            );

        /// <summary>
        /// The main page is a grid with named areas; ContentArea is defined twice, once for grid
        /// placement and once for relative positioning. Content then fills ContentArea absolutely
        /// and scrolls.
        /// </summary>
        Rule[] PageLayout => RuleSet(
            Def(MainPage, BackgroundColor("black"), Grid,
                GridTemplateAreas(GridAreaDef(
                    GridLineDef("Logo", "Search", "UserLogin"),
                    GridLineDef("Menu", "ContentArea", "ContentArea")
                    )),
                GridTemplateColumns("auto 1fr"), GridTemplateRows("auto 1fr")),
            Def(TopNavigation, GridArea("TopNavigation")),
            Def(ContentArea, GridArea("ContentArea")),
            Def(Search, ML4, Flex, ItemsCenter),
            Def(Menu, Padding("1rem"), BorderTopWidth("2px"), BorderTopStyle("solid"), BorderTopColor(CIColor1)),
            Def(ContentArea, Position("relative")),
            Def(Content, Position("absolute"), Left("0"), Top("0"), Right("0"), Bottom("0"), Scrollable),
            Def(LogoImage, Height(HeaderHeight), Padding("0.7rem")),
            Def(ClipPreviewContainer, Height("9rem"), Width("16rem"), ML4, MT4),
            Def(ClipPreview, Width("100%"), Height("100%"), ObjectFit("contain")),
            Def(Graph, Width("1200px"))
            );

        [Name(null)]
        public static Style
            Indent
        ;

        /// <summary>
        /// These public fields are filled by RegisterStyles and referenced by the rule sets above
        /// and by other code.
        /// </summary>
        public static Style
            ClipPreviewContainer,
            ClipPreview,
            Header,
            Detail,
            Content,
            MainPage,
            Logo,
            LogoImage,
            UserLogin,
            Search,
            Menu,
            TopNavigation,
            ContentArea,
            VorgangBlock
        ;

        internal static string
            VorgangTitel
        ;

        public static Style
            VorgangCard,
            VorgangBlockTitel,
            VorgangEnumeration
        ;

        internal static Style
            VorgangDauerOK,
            VorgangDauerPending,
            VorgangDauerCritical,
            Active,
            NavigationTab,
            SideMenuItem,
            Prosa,
            LoginBox,
            Graph
        ;
    }
}
