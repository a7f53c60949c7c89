/*
 * Reads attributes from the enum members through reflection, looking up the member field by the
 * value's name on every call. The RequestAction helpers turn a missing attribute into a default:
 * Priority.Undefined, MobileDownloadMode.Undefined, DownloadType.Undefined, HttpMethod.Get, or
 * false.
 */
using System;
using System.Reflection;
using Syrovex.NewsApp.Api;
using Syrovex.NewsApp.Attributes;

namespace Syrovex.NewsApp.Util
{
    /// <summary>
    /// Reads the attributes of the enum members (REST actions, display resources).
    /// </summary>
    public static class CEnumExtensions
    {
        public static TAttribute GetAttribute<TAttribute>(this Enum eValue) where TAttribute : Attribute
        {
            // A value that matches no single named member, such as a bare number, finds no field,
            // so the caller's default applies.
            FieldInfo oField = eValue.GetType().GetField(eValue.ToString());
            return oField?.GetCustomAttribute<TAttribute>();
        }

        public static int GetPriority(this RequestAction eAction)
        {
            // The priority read from the attribute, or Priority.Undefined when it is missing, is
            // returned as an int.
            return (int)(eAction.GetAttribute<PriorityAttribute>()?.Priority ?? Priority.Undefined);
        }

        public static MobileDownloadMode AllowOnDownloadMode(this RequestAction eAction)
        {
            return eAction.GetAttribute<AccessAttribute>()?.Mode ?? MobileDownloadMode.Undefined;
        }

        public static bool IsNoCache(this RequestAction eAction) => eAction.GetAttribute<NoCacheAttribute>() != null;

        public static HttpMethod GetHttpMethod(this RequestAction eAction)
        {
            return eAction.GetAttribute<HttpMethodAttribute>()?.HttpMethod ?? HttpMethod.Get;
        }

        public static bool SupportsRequestData(this RequestAction eAction) => eAction.GetAttribute<SupportsRequestDataAttribute>() != null;

        public static DownloadType GetDownloadType(this RequestAction eAction)
        {
            return eAction.GetAttribute<DownloadTypeAttribute>()?.DownloadType ?? DownloadType.Undefined;
        }

        public static bool IgnoresWifiRestriction(this RequestAction eAction) => eAction.GetAttribute<IgnoreWifiRestrictionAttribute>() != null;
    }
}
