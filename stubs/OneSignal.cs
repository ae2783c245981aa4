// Stand-in for the OneSignal push SDK, with no push server: starting it only says which app and settings it got.
using System;
using System.Collections.Generic;

public class OSNotificationOpenedResult
{
}

public class OneSignal
{
    public enum LOG_LEVEL
    {
    }

    public static Builder StartInit(string appId, Action<OSNotificationOpenedResult> notificationOpenedHandler)
    {
        return new Builder(appId);
    }

    public class Builder
    {
        readonly string appId;
        Dictionary<string, bool> settings = new Dictionary<string, bool>();

        internal Builder(string appId)
        {
            this.appId = appId;
        }

        public Builder Settings(Dictionary<string, bool> settings)
        {
            this.settings = settings;
            return this;
        }

        public void EndInit()
        {
            UnityEngine.Debug.Log("OneSignal " + appId + " started with " + string.Join(", ", settings));
        }
    }
}
