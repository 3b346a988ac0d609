/*
 * Per-client session that owns one MainPage whose refresh callback sets NeedsRefresh, and renders
 * it. The CSS rules come from Styles and are cached in a static field shared by all sessions. Hot
 * reload clears that cache and registers the styles again.
 */
using ACL.CSS;
using ACL.NUI;
using ACL.UI.Manager;
using static ACL.UI.React.DOM;

namespace jrconnect
{
    public class Session : Session<Session>
    {
        public MainPage ThePage;

        public Session(SessionStartupInfo info) : base(info)
        {
            UseThemes = false;
            ThePage = new MainPage(() => Instance.NeedsRefresh = true);
        }

        protected override float GetREMPixel() => -DefaultREMScaleFactor;

        public override void OnPrepareHotReload()
        {
            base.OnPrepareHotReload();
            // Clearing the cache makes the next GetCSSRules rebuild rules from the reloaded
            // Styles.
            _CSSRules = null;
            Styles.Register();
        }
        private static Rule[]? _CSSRules;
        protected override Rule[] GetCSSRules() => _CSSRules ?? (_CSSRules = new Styles().GetRules());

        protected override VNode Render() => ThePage.Render();

        protected override void OnRunApp()
        {
            base.OnRunApp();
        }
    }
}
