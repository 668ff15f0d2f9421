// Stand-in for Gong's platform SDK, a sign-in service: no server. It holds the signed-in game user, the
// game users and the device's platform accounts that the host sets (platform type 0 Facebook, 1 Google+,
// 1001 Google Play), signs those accounts in, links them to the game user and says what it did.
using System;
using System.Collections.Generic;
using UnityEngine;

public class GPUser
{
    public string provider;
    public string uid;
    public string email;
    public bool isLinked;
    public string platformUID;
    public string facebookEmail;
    public string facebookID;
    public string googlePlusEmail;
    public string googlePlusID;
    public string googlePlayID;
}

namespace Gong.Platform
{
    public static class GPListener
    {
        public static Action onFinishedLoginForLink;
    }

    public static class GPSDK
    {
        public static GPUser user;
        public static List<GPUser> users = new List<GPUser>();
        public static Dictionary<int, GPUser> accounts = new Dictionary<int, GPUser>();
        private static GPUser restoreUser;

        public static void PushLog(string log)
        {
            Debug.Log(log);
        }

        public static GPUser getUser()
        {
            return user;
        }

        public static int Login(int platformType)
        {
            user = Owner(platformType);
            Debug.Log("[GPSDK] Login: user key " + user.platformUID);
            return platformType;
        }

        public static int LoginForLink(int platformType, bool check = false)
        {
            GPUser account = accounts[platformType];
            if (check)
            {
                restoreUser = user;
                GPUser owner = Owner(platformType);
                user = new GPUser { provider = account.provider, uid = account.uid, email = account.email, isLinked = null != owner, platformUID = owner?.platformUID };
                Debug.Log("[GPSDK] LoginForLink check: " + account.uid);
                GPListener.onFinishedLoginForLink();
                return platformType;
            }
            user = restoreUser;
            switch (platformType)
            {
                case 0:
                    user.facebookID = account.uid;
                    user.facebookEmail = account.email;
                    break;
                case 1:
                    user.googlePlusID = account.uid;
                    user.googlePlusEmail = account.email;
                    break;
                default:
                    user.googlePlayID = account.uid;
                    break;
            }
            Debug.Log("[GPSDK] LoginForLink: " + account.uid + " linked to user key " + user.platformUID);
            return platformType;
        }

        public static void RestoreLogin()
        {
            user = restoreUser;
            Debug.Log("[GPSDK] RestoreLogin: user key " + user.platformUID);
        }

        private static GPUser Owner(int platformType)
        {
            string uid = accounts[platformType].uid;
            return users.Find(u => uid == (0 == platformType ? u.facebookID : 1 == platformType ? u.googlePlusID : u.googlePlayID));
        }
    }
}
