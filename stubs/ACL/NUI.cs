// Stands in for the ACL UI framework's ACL.NUI, which can't be had here: styles, the element tree
// and the utility styles that this project names.
using System.Net;
using System.Reflection;
using System.Text;
using ACL.CSS;
using static ACL.CSS.DOM;

namespace ACL.NUI;

/// <summary>
/// A CSS class name with its declarations; "a &amp; b" gives an element the classes of both.
/// A combined style keeps its parts, so it shows the names they are registered under later.
/// </summary>
public class Style
{
    public string? Name;
    readonly Declaration[] Own;
    readonly Style[] Parts = [];

    public Style(params Declaration[] declarations) => Own = declarations;

    Style(Style a, Style b) : this() => Parts = [a, b];

    public static Style operator &(Style a, Style b) => new(a, b);

    IEnumerable<Style> Leaves => Parts.Length == 0 ? [this] : Parts.SelectMany(p => p.Leaves);

    public IEnumerable<Declaration> Declarations => Leaves.SelectMany(s => s.Own);

    public string ClassNames => string.Join(" ", Leaves.Select(s => s.Name).OfType<string>().Distinct());

    /// <summary>
    /// ".a.b" for the class names, null where the style has none.
    /// </summary>
    public string? Selector => ClassNames.Length == 0 ? null : "." + ClassNames.Replace(" ", ".");
}

/// <summary>
/// An element (Tag), plain text (no Tag, Text set) or a fragment (neither). Handler is called
/// when the browser fires Event on the element.
/// </summary>
public class VNode(string? tag, Style? style = null, IEnumerable<VNode?>? children = null)
{
    public string? Tag = tag;
    public Style? Style = style;
    public VNode?[] Children = children?.ToArray() ?? [];
    public string? Text;
    public string Attributes = "";
    public string? Event;
    public Delegate? Handler;

    /// <summary>
    /// Writes the HTML; each handler is added to handlers and its element names its index.
    /// </summary>
    public void Render(StringBuilder html, List<Delegate> handlers)
    {
        if (Tag != null)
        {
            html.Append('<').Append(Tag);
            if (Style?.ClassNames is { Length: > 0 } names)
                html.Append($" class=\"{names}\"");
            if (Attributes.Length > 0)
                html.Append(' ').Append(Attributes);
            if (Handler != null)
            {
                html.Append($" data-e=\"{Event}\" data-h=\"h{handlers.Count}\"");
                handlers.Add(Handler);
            }
            html.Append('>');
            if (Tag == "input")
                return;
        }
        html.Append(WebUtility.HtmlEncode(Text));
        foreach (var child in Children)
            child?.Render(html, handlers);
        if (Tag != null)
            html.Append($"</{Tag}>");
    }
}

/// <summary>
/// The utility styles: spacing in steps of 0.25rem, widths, type, layout and colours.
/// </summary>
public class Styles
{
    static Styles() => Register();

    public static void Register() => RegisterStyles<Styles>();

    public static string CIColor1 = "#1e40af", CIColor2 = "#f59e0b";

    public static Style
        M4 = new(new Declaration("margin", "1rem")),
        MB2 = new(new Declaration("margin-bottom", "0.5rem")),
        MB4 = new(new Declaration("margin-bottom", "1rem")),
        ML4 = new(new Declaration("margin-left", "1rem")),
        ML20 = new(new Declaration("margin-left", "5rem")),
        MR2 = new(new Declaration("margin-right", "0.5rem")),
        MR4 = new(new Declaration("margin-right", "1rem")),
        MT4 = new(new Declaration("margin-top", "1rem")),
        P2 = new(Padding("0.5rem")),
        P4 = new(Padding("1rem")),
        PX4 = new(new Declaration("padding-left", "1rem"), new Declaration("padding-right", "1rem")),
        PY2p5 = new(new Declaration("padding-top", "0.625rem"), new Declaration("padding-bottom", "0.625rem")),
        W12 = new(Width("3rem")),
        W16 = new(Width("4rem")),
        W20 = new(Width("5rem")),
        W24 = new(Width("6rem")),
        W32 = new(Width("8rem")),
        W40 = new(Width("10rem")),
        W60 = new(Width("15rem")),
        W72 = new(Width("18rem")),
        W80 = new(Width("20rem")),
        WFull = new(Width("100%")),
        HFull = new(Height("100%")),
        Left0 = new(Left("0")),
        Top0 = new(Top("0")),
        FontLight = new(new Declaration("font-weight", "300")),
        FontMedium = new(new Declaration("font-weight", "500")),
        FontBold = new(new Declaration("font-weight", "700")),
        TextSm = new(new Declaration("font-size", "0.875rem"), LineHeight("1.25rem")),
        TextRight = new(new Declaration("text-align", "right")),
        TextEllipsis = new(new Declaration("text-overflow", "ellipsis"), new Declaration("white-space", "nowrap")),
        OverflowClip = new(new Declaration("overflow", "clip")),
        OverflowHidden = new(new Declaration("overflow", "hidden")),
        OverflowYAuto = new(new Declaration("overflow-y", "auto")),
        Scrollable = new(new Declaration("overflow", "auto")),
        Flex = new(Display("flex")),
        FlexWrap = new(new Declaration("flex-wrap", "wrap")),
        Grid = new(Display("grid")),
        ItemsCenter = new(new Declaration("align-items", "center")),
        JustifyCenter = new(new Declaration("justify-content", "center")),
        Absolute = new(Position("absolute")),
        Relative = new(Position("relative")),
        RoundedLg = new(new Declaration("border-radius", "0.5rem")),
        RoundedTLg = new(new Declaration("border-top-left-radius", "0.5rem"), new Declaration("border-top-right-radius", "0.5rem")),
        BorderSolid = new(new Declaration("border-style", "solid")),
        TextGray500 = new(Color("#6b7280")),
        TextPrimary800 = new(Color(CIColor1)),
        BgGray300 = new(BackgroundColor("#d1d5db")),
        BgAmber200 = new(BackgroundColor("#fde68a")),
        BgSecondary100 = new(BackgroundColor("#fef3c7")),
        BgWhite = new(BackgroundColor("#ffffff")),
        BgTransparent = new(BackgroundColor("transparent")),
        BgHoverAmber100 = new();

    public Rule[] GetRules() => RuleSet([
        .. typeof(Styles).GetFields(BindingFlags.Static | BindingFlags.Public).Select(f => f.GetValue(null)).OfType<Style>().Select(s => Def(s, s)),
        Def(BgHoverAmber100, AndDef(":hover", BackgroundColor("#fef3c7")))]);
}
