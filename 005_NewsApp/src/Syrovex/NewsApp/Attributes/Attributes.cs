using System;
using Syrovex.NewsApp.Util;

namespace Syrovex.NewsApp.Attributes
{
    /// <summary>
    /// Whether an enum member is offered in the UI, and the text resource that names it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class DisplayAttribute : Attribute
    {
        public string ResourceId { get; set; } = string.Empty;
        public bool Display { get; set; }
    }

    /// <summary>
    /// The HTTP method a REST action is sent with.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class HttpMethodAttribute : Attribute
    {
        public HttpMethodAttribute(HttpMethod eHttpMethod) => HttpMethod = eHttpMethod;
        public HttpMethod HttpMethod { get; }
    }

    /// <summary>
    /// The download queue's priority of a REST action (lower values go first).
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class PriorityAttribute : Attribute
    {
        public PriorityAttribute(Priority ePriority) => Priority = ePriority;
        public Priority Priority { get; }
    }

    /// <summary>
    /// The lowest mobile download mode under which a REST action may be sent off Wi-Fi.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class AccessAttribute : Attribute
    {
        public AccessAttribute(MobileDownloadMode eMode) => Mode = eMode;
        public MobileDownloadMode Mode { get; }
    }

    /// <summary>
    /// The action's answer comes in the CRequestData envelope.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class SupportsRequestDataAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class DownloadTypeAttribute : Attribute
    {
        public DownloadTypeAttribute(DownloadType eDownloadType) => DownloadType = eDownloadType;
        public DownloadType DownloadType { get; }
    }

    /// <summary>
    /// The action's answer is never taken from or put into the cache.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class NoCacheAttribute : Attribute
    {
    }

    /// <summary>
    /// The action may be sent on a mobile connection whatever the download mode.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class IgnoreWifiRestrictionAttribute : Attribute
    {
    }
}
