// Stands in for the ACL UI framework's ACL.CSS, which can't be had here: style rules as this
// project calls them, written out as plain CSS.
using System.Reflection;
using ACL.NUI;

namespace ACL.CSS;

/// <summary>
/// One CSS declaration, written as "property: value;".
/// </summary>
public record Declaration(string Property, string Value)
{
    public override string ToString() => $"{Property}: {Value};";
}

/// <summary>
/// A selector with its declarations. Children are nested rules whose selectors are appended to
/// this one's; RuleSet flattens them.
/// </summary>
public class Rule(string selector)
{
    public string Selector = selector;
    public List<Declaration> Declarations = [];
    public List<Rule> Children = [];

    public override string ToString() => $"{Selector} {{ {string.Join(" ", Declarations)} }}";
}

public record Unit(string Value)
{
    public static Unit Rem(double n) => new(FormattableString.Invariant($"{n}rem"));
    public override string ToString() => Value;
}

/// <summary>
/// Gives a static Style field the class name Name instead of the field's name; null gives none.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class NameAttribute(string? name) : Attribute
{
    public string? Name = name;
}

public static class DOM
{
    /// <summary>
    /// The rules with nested ones flattened; a rule without declarations is left out.
    /// </summary>
    public static Rule[] RuleSet(params Rule?[] defs)
        => defs.OfType<Rule>().SelectMany(r => Flatten(r.Selector, r)).Where(r => r.Declarations.Count > 0).ToArray();

    static IEnumerable<Rule> Flatten(string selector, Rule rule)
        => rule.Children.SelectMany(c => Flatten(selector + c.Selector, c)).Prepend(new Rule(selector) { Declarations = rule.Declarations });

    /// <summary>
    /// An item is a Declaration, a Style (its declarations are mixed in) or a nested rule from
    /// AndDef or DirectChildDef. A style with no class name gives no rule.
    /// </summary>
    public static Rule? Def(Style selector, params object?[] items) => selector.Selector is string s ? Def(s, items) : null;

    public static Rule Def(string selector, params object?[] items)
    {
        var rule = new Rule(selector);
        foreach (var item in items)
        {
            if (item is Declaration declaration)
                rule.Declarations.Add(declaration);
            else if (item is Style style)
                rule.Declarations.AddRange(style.Declarations);
            else if (item is Rule nested)
                rule.Children.Add(nested);
        }
        return rule;
    }

    public static Rule? AndDef(Style selector, params object?[] items) => Def(selector, items);
    public static Rule AndDef(string selector, params object?[] items) => Def(selector, items);
    public static Rule? DirectChildDef(Style selector, params object?[] items) => selector.Selector is string s ? Def(" > " + s, items) : null;
    public static Rule DirectChildDef(string? selector, params object?[] items) => Def(" > " + (selector ?? "*"), items);

    /// <summary>
    /// Gives each static Style field of T its class name: the field's name, or that of its
    /// [Name] attribute. A null field gets a new Style.
    /// </summary>
    public static void RegisterStyles<T>()
    {
        foreach (var field in typeof(T).GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => f.FieldType == typeof(Style)))
        {
            var style = (Style?)field.GetValue(null);
            if (style == null)
                field.SetValue(null, style = new Style());
            style.Name = field.GetCustomAttribute<NameAttribute>() is { } attribute ? attribute.Name : field.Name;
        }
    }

    /// <summary>
    /// The rules of all Rule[] instance properties of the object, private ones included.
    /// </summary>
    public static Rule[] GetRulesOfType(object rules) => rules.GetType()
        .GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
        .Where(p => p.PropertyType == typeof(Rule[]))
        .SelectMany(p => (Rule[])p.GetValue(rules)!)
        .ToArray();

    public static string GridLineDef(params string[] areas) => $"\"{string.Join(" ", areas)}\"";
    public static string GridAreaDef(params string[] lines) => string.Join(" ", lines);

    public static Declaration GridTemplateAreas(string areas) => new("grid-template-areas", areas);
    public static Declaration GridTemplateColumns(string value) => new("grid-template-columns", value);
    public static Declaration GridTemplateRows(string value) => new("grid-template-rows", value);
    public static Declaration GridArea(string value) => new("grid-area", value);
    public static Declaration MarginLeft(string value) => new("margin-left", value);
    public static Declaration MarginBlock(string value) => new("margin-block", value);
    public static Declaration Padding(string value) => new("padding", value);
    public static Declaration Position(string value) => new("position", value);
    public static Declaration Left(string value) => new("left", value);
    public static Declaration Top(string value) => new("top", value);
    public static Declaration Right(string value) => new("right", value);
    public static Declaration Bottom(string value) => new("bottom", value);
    public static Declaration Width(string value) => new("width", value);
    public static Declaration Height(string value) => new("height", value);
    public static Declaration Height(Unit value) => Height(value.Value);
    public static Declaration MaxHeight(string value) => new("max-height", value);
    public static Declaration LineHeight(string value) => new("line-height", value);
    public static Declaration Display(string value) => new("display", value);
    public static Declaration FlexDirection(string value) => new("flex-direction", value);
    public static Declaration ObjectFit(string value) => new("object-fit", value);
    public static Declaration Color(string value) => new("color", value);
    public static Declaration BackgroundColor(string value) => new("background-color", value);
    public static Declaration BorderColor(string value) => new("border-color", value);
    public static Declaration BorderTopWidth(string value) => new("border-top-width", value);
    public static Declaration BorderTopStyle(string value) => new("border-top-style", value);
    public static Declaration BorderTopColor(string value) => new("border-top-color", value);
    public static Declaration BorderRightWidth(string value) => new("border-right-width", value);
    public static Declaration BorderRightColor(string value) => new("border-right-color", value);
    public static Declaration BorderBottomWidth(string value) => new("border-bottom-width", value);
    public static Declaration BorderBottomColor(string value) => new("border-bottom-color", value);
    public static Declaration BorderLeftWidth(string value) => new("border-left-width", value);
}
