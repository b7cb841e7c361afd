/*
 * Declares eight int-backed enums, most of which give several names to one value; such names
 * compare equal, and ToString on a shared value yields only one of them.
 */
namespace Alerts
{
    enum Phase { Start = 0, Middle, End, Final, Horizontal = Start }
    enum Priority { Low = 0, Normal, High, Critical, Outside = 0, Hovered = 1, Pressed = 2, Released = 3 }
    enum Scope { Local = 0, Global, Session }
    enum Toggle { Disabled = 0, Enabled }
    enum Density { Compact = 0, Comfortable, Loose, Wide, ShortPress = 0, LongPress = 1, Short = ShortPress, Long = LongPress }
    /// <summary>
    /// Numbering restarts at None = 0, so Private through PrivateMessage take 1 to 8 and overlap
    /// Base through Top; for example Text and Top are both 6.
    /// </summary>
    enum Layer { Background = 0, Base, Overlay, Popup, Modal, Tooltip, Top, None = 0, Private = 1, Group = 2, AllCall = 3, Dispatch = 4, Status = 5, Text = 6, GroupMessage = 7, PrivateMessage = 8, none = None, individual = Private, group = Group, allCall = AllCall, Default = None, All = AllCall, GroupCall = Group, ChannelCTCSS = Private, ChannelDCS = Group }
    enum Severity { None = 0, Minor, Max = 255, Call = 1, QuickCall = 2, Normal = Call, Disabled = None, Off = None }
    enum Direction { Up = 0, Down, Backward, Forward, Call = 0, PrivateCall = 1, CallAlert = 2, Message = 3, GroupCall = Call, Receive = Call, Outbound = Call, Alert = CallAlert, Inbound = CallAlert }
}
