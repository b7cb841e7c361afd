/*
 * Declares the yes-or-no capability answers a model supplies. All of them are parameterless bool
 * methods and the type has no fields, so a result depends only on the subclass in use and the
 * calls may come in any order. The Is checks make up most of the type and are abstract, so they
 * have no fallback. IsLoggable and IsDeprecated fall back to false, and the Has menu checks at the
 * end fall back to true. Each member therefore gives a forced, an opt-in or an opt-out answer,
 * depending on its group.
 */
namespace Alerts
{
    /// <summary>
    /// Capability rules that each model's feature set supplies; a member is abstract where every model overrides it.
    /// </summary>
    internal abstract class AccessPolicy
    {
        /// <summary>
        /// Being abstract, this and every Is check down to IsVerified must be written by each
        /// concrete subclass. Adding another abstract member breaks every existing subclass until
        /// it is overridden there too.
        /// </summary>
        public abstract bool IsAccessAllowed();

        public abstract bool IsReadOnly();

        public abstract bool IsHidden();

        public abstract bool IsArchived();

        public abstract bool IsSyncEnabled();

        public abstract bool IsTemporary();

        public abstract bool IsEncrypted();

        /// <summary>
        /// Separate from IsCompressedStream below; the base links neither to the other, so a
        /// subclass answers each on its own.
        /// </summary>
        public abstract bool IsCompressed();

        public abstract bool IsSystemOwned();

        public abstract bool IsCached();

        /// <summary>
        /// Likewise unrelated here to IsIndexedFast.
        /// </summary>
        public abstract bool IsIndexed();

        public abstract bool IsOfflineCapable();

        public abstract bool IsMirrored();

        public abstract bool IsRemovable();

        public abstract bool IsPinned();

        public abstract bool IsVersioned();

        public abstract bool IsLinked();

        public abstract bool IsMetered();

        public abstract bool IsRoaming();

        public abstract bool IsSecureTransport();

        public abstract bool IsExperimental();

        /// <summary>
        /// Nothing in the base stops this and IsLowPriority, or IsAdministrator, IsGuest and
        /// IsAnonymous further down, from being true together; any such rule has to live in the
        /// subclass.
        /// </summary>
        public abstract bool IsHighPriority();

        public abstract bool IsLowPriority();

        public abstract bool IsListing();

        public abstract bool IsAuditable();

        public abstract bool IsSerialized();

        public abstract bool IsDeserialized();

        public abstract bool IsValidated();

        public abstract bool IsSigned();

        public abstract bool IsCompressedStream();

        public abstract bool IsSnapshotted();

        public abstract bool IsReplicated();

        public abstract bool IsStriped();

        public abstract bool IsMapped();

        public abstract bool IsTagged();

        public abstract bool IsIndexedFast();

        public abstract bool IsWatched();

        public abstract bool IsShared();

        public abstract bool IsThrottled();

        public abstract bool IsEnabledByPolicy();

        public abstract bool IsListable();

        public abstract bool IsSearchable();

        public abstract bool IsTraceable();

        public abstract bool IsOverwritable();

        public abstract bool IsTruncatable();

        public abstract bool IsQueued();

        public abstract bool IsExportable();

        public abstract bool IsImportable();

        public abstract bool IsConvertible();

        public abstract bool IsEncodable();

        public abstract bool IsDelegated();

        public abstract bool IsAppendable();

        public abstract bool IsInherited();

        public abstract bool IsClosed();

        public abstract bool IsGroupMember();

        public abstract bool IsAdministrator();

        public abstract bool IsGuest();

        public abstract bool IsAnonymous();

        public abstract bool IsDecodable();

        public abstract bool IsSuspended();

        public abstract bool IsLocked();

        public abstract bool IsPending();

        public abstract bool IsRevoked();

        public abstract bool IsPublished();

        public abstract bool IsVerified();

        /// <summary>
        /// Opt-in: a subclass that leaves this and IsDeprecated alone reports false for both.
        /// </summary>
        public virtual bool IsLoggable()
        {
            return false;
        }

        public virtual bool IsDeprecated()
        {
            return false;
        }

        // Menu entries MenuSettingsPage asks about; every model's policy allows all of its entries.
        public virtual bool HasCallAlert()
        {
            // Opt-out: because this returns true, a subclass overrides only the Has checks it
            // wants off, and a newly added Has member starts out true for every subclass.
            return true;
        }

        public virtual bool HasAdminAccess()
        {
            return true;
        }

        public virtual bool HasScanToggle()
        {
            return true;
        }

        public virtual bool HasWriteAccess()
        {
            return true;
        }

        public virtual bool HasPowerSetting()
        {
            return true;
        }

        public virtual bool HasPowerOnPassword()
        {
            return true;
        }

        public virtual bool HasVox()
        {
            return true;
        }

        public virtual bool HasChannelConfig()
        {
            return true;
        }

        public virtual bool HasColorCode()
        {
            return true;
        }

        public virtual bool HasRxGroupList()
        {
            return true;
        }

        public virtual bool HasSingleFrequencyRepeater()
        {
            return true;
        }

        public virtual bool HasAddressBook()
        {
            return true;
        }

        public virtual bool HasNewContact()
        {
            return true;
        }

        public virtual bool HasContactDelete()
        {
            return true;
        }

        public virtual bool HasBluetooth()
        {
            return true;
        }
    }
}
