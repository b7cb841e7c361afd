namespace Alerts
{
    enum Phase { Start = 0, Middle, End, Final }
    enum Priority { Low = 0, Normal, High, Critical }
    enum Scope { Local = 0, Global, Session }
    enum Toggle { Disabled = 0, Enabled }
    enum Density { Compact = 0, Comfortable, Loose, Wide }
    enum Layer { Background = 0, Base, Overlay, Popup, Modal, Tooltip, Top }
    /// <summary>
    /// Max is pinned at 255, so this enum fits in a single byte.
    /// </summary>
    enum Severity { None = 0, Minor, Max = 255 }
    enum Direction { Up = 0, Down, Backward, Forward }
}
