// Stands in for the ACL UI framework's ACL.UI.React, which can't be had here: the elements that this
// project builds its pages of.
using System.Net;
using ACL.NUI;

namespace ACL.UI.React;

public static class DOM
{
    public static VNode Div(params VNode?[] children) => new("div", null, children);
    public static VNode Div(Style style, params VNode?[] children) => new("div", style, children);
    public static VNode Div(IEnumerable<VNode?> children) => new("div", null, children);
    public static VNode Div(Style style, IEnumerable<VNode?> children) => new("div", style, children);

    /// <summary>
    /// A flex row; with onClick, a click anywhere on it calls the action.
    /// </summary>
    public static VNode Row(params VNode?[] children) => new("div", null, children) { Attributes = "style=\"display:flex\"" };
    public static VNode Row(Style style, params VNode?[] children) => new("div", style, children) { Attributes = "style=\"display:flex\"" };
    public static VNode Row(Style style, Action onClick, params VNode?[] children)
        => new("div", style, children) { Attributes = "style=\"display:flex;cursor:pointer\"", Event = "click", Handler = onClick };

    public static VNode Text(string? text) => new("div") { Text = text };
    public static VNode Text(string? text, Style style) => new("div", style) { Text = text };

    public static VNode Fragment(params VNode?[] children) => new(null, null, children);

    /// <summary>
    /// A text box that sends its value to onChange when it changes; after WithNotify, at each
    /// keystroke.
    /// </summary>
    public static VNode Input(string? value, Action<string?> onChange, Style style)
        => new("input", style) { Attributes = $"value=\"{WebUtility.HtmlEncode(value)}\"", Event = "change", Handler = onChange };

    public static VNode WithNotify(this VNode input)
    {
        input.Event = "input";
        return input;
    }

    public static VNode CheckBox(bool value, Action<bool> onChange, Style style, string label)
        => new("label", style, [
            new VNode("input") { Attributes = "type=\"checkbox\"" + (value ? " checked" : ""), Event = "change", Handler = onChange },
            new VNode(null) { Text = " " + label }]);
}
