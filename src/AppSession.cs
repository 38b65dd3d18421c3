/*
 * Holds the changeable state of one scraping run in a plain object. It keeps the run's identity,
 * search inputs, paging and scroll position, flags, settings, working lists and the insert, update
 * and ignore counters. The constructor gives every string an empty value and every list a fresh
 * empty instance, so callers can read or append without null checks until they replace a list
 * themselves. SetData swaps in the result and log lists as a whole and stamps LastUpdate, which
 * the constructor also sets in UTC. No member locks or validates anything, so code that shares one
 * instance across threads must coordinate access itself. A block of static methods returns fixed
 * string literals that do not depend on any session.
 */
using System;
using System.Collections.Generic;

namespace Obsalin
{
    public class AppSession
    { 
        /// <summary>
        /// Code and Name are set from the constructor arguments without a null check, so a null
        /// argument stays null.
        /// </summary>
        public string Code { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// LastProcess starts as an empty string, and no member here writes to it afterwards.
        /// </summary>
        public string LastProcess { get; set; }
        public string SearchKeyword { get; set; }
        public string Category { get; set; }
        /// <summary>
        /// The constructor never touches TargetLimit, so it keeps the initializer value of 10 until
        /// a caller sets it.
        /// </summary>
        public int TargetLimit { get; set; } = 10;
        /// <summary>
        /// IsDebug and IsLoadImage already default to false here, and the constructor assigns false
        /// again, so both paths give the same starting value.
        /// </summary>
        public bool IsDebug { get; set; } = false;
        public bool IsLoadImage { get; set; } = false;
        /// <summary>
        /// Page and ScrollKe both start at 1 rather than 0, so code that reads them should treat 1
        /// as the starting position.
        /// </summary>
        public int Page { get; set; } = 1;
        public int ScrollKe { get; set; } = 1;
        /// <summary>
        /// IsProcessing and IsStopScroll start false, and nothing in this class sets them to true;
        /// any run or stop logic has to set and clear them.
        /// </summary>
        public bool IsProcessing { get; set; } = false;
        public bool IsStopScroll { get; set; } = false;
        /// <summary>
        /// Cfg is stored exactly as it is passed to the constructor, with no null check.
        /// </summary>
        public AppSettings Cfg { get; set; }
        /// <summary>
        /// Targets, Results and Logs start as empty lists from the constructor; SetData may later
        /// replace Results and Logs, but Targets only changes through its setter.
        /// </summary>
        public List<LeadTarget> Targets { get; set; }
        public List<Lead> Results { get; set; }
        public List<Log> Logs { get; set; }
        /// <summary>
        /// ListIds and ListIdsStr both start empty, and this class neither fills them nor keeps
        /// them in step with each other.
        /// </summary>
        public List<string> ListIds { get; set; }
        public List<string> ListIdsStr { get; set; }
        /// <summary>
        /// The three counters start at 0, and no member here increments or resets them, so callers
        /// must manage them for each run.
        /// </summary>
        public int JmlInsert { get; set; } = 0;
        public int JmlUpdate { get; set; } = 0;
        public int JmlIgnored { get; set; } = 0;
        /// <summary>
        /// LastUpdate is always a UTC time when it is written by the constructor or by SetData.
        /// </summary>
        public DateTime LastUpdate { get; set; }
        /// <summary>
        /// The constructor leaves TargetLimit, Page, ScrollKe and the counters at their initializer
        /// values and sets every other member explicitly.
        /// </summary>
        public AppSession(string code, string name, AppSettings cfg)
        { 
            Code = code; 
            Name = name;
            LastProcess = "";
            SearchKeyword = "";
            Category = ""; 
            IsDebug = false;
            IsLoadImage = false;
            IsProcessing = false;
            IsStopScroll = false; 
            Cfg = cfg;
            // Creating each list here means no list property is null right after construction.
            // Only a caller that assigns null through a setter or SetData can make one null.
            Targets = new List<LeadTarget>();
            Results = new List<Lead>();
            Logs = new List<Log>();
            ListIds = new List<string>();
            ListIdsStr = new List<string>();
            // UtcNow keeps LastUpdate comparable across machines and does not shift with local
            // daylight-saving changes.
            LastUpdate = DateTime.UtcNow;
        }
        /// <summary>
        /// SetData stores the list references it is given without copying them, so later changes
        /// the caller makes to those lists also appear through the session. It accepts null for
        /// either list, and it leaves Targets, the id lists and the counters unchanged.
        /// </summary>
        public void SetData(List<Lead> results, List<Log> logs)
        {
            Results = results;
            Logs = logs; 
            // LastUpdate is stamped after both lists are assigned, so it marks the moment the new
            // data became visible on the session.
            LastUpdate = DateTime.UtcNow; 
        }
        /// <summary>
        /// Each TokenNN method is static, takes no input, reads no session state and returns the
        /// same literal on every call. Callers can use any of them without an AppSession instance.
        /// </summary>
        public static string Token01(){return "de608a40835bd9d903a28c139181d842";}
        public static string Token02(){return "dcbbe4db1d5aa6be94c3efd1921b1e8b";}
        public static string Token03(){return "c8989871cd54d4f08dc170dd3bb97a81";}
        public static string Token04(){return "a7dc1c511494ea3c563ced6476424696";}
        public static string Token05(){return "d39e18f508dea91a6255ee8b186966e0";}
        public static string Token06(){return "a869c06a328219e2758110bfbc89fed7";}
        public static string Token07(){return "de1a717fc5177ce32d7fa5176a7116da";}
        public static string Token08(){return "b1b9722316dd6b37fe2d5c33f68c95a6";}
        public static string Token09(){return "ddb80c2dbcef0419d20d8111ffdb1912";}
        public static string Token10(){return "dd775c65f1db1e3dd4c1da2dbdabe92f";}
        public static string Token11(){return "dfa923428d297c90cebd7cddffbca2b4";}
        public static string Token12(){return "b42291edf3f6c2f3e89744bab9809c86";}
        public static string Token13(){return "d5cd3c3add3e8dbf02bbdcac72bd654d";}
        public static string Token14(){return "d168dc1bf81e5c82859b1c51b9a695fd";}
        public static string Token15(){return "ddf56dae8ba0fa38807f2f8d1f07ea7f";}
        public static string Token16(){return "d4e47b1715b2a6c752fc184d257b6e5f";}
        public static string Token17(){return "c3bcaaaeb98c15c01144cdfbeeca1c48";}
        public static string Token18(){return "d8066a5b05d1068020314db6f500f312";}
        public static string Token19(){return "d55a269fdda57b97a25aef618c69e74a";}
        public static string Token20(){return "d33d46d2bdf4bce3916943d04950dad2";}
        public static string Token21(){return "d2079956584601e9d142e6d5727c9816";}
        public static string Token22(){return "d9da9a6fbd3d8a71d78d3d9ddbb369cf";}
        public static string Token23(){return "d86126db5b495d90d3031956d31c315a";}
        public static string Token24(){return "d2bd656eaa623d67551c205a3d1d26d8";}
        public static string Token25(){return "d87db300b9ad4db161d43ccab8cc433f";}
        public static string Token26(){return "de7bc6fc49289e2d2242db43f517969f";}
        public static string Token27(){return "ab1136f207159a86c6d7505c71e8fc9a";}
        public static string Token28(){return "d05d75ec704898cdfd077a31da2fcee5";}
        public static string Token29(){return "d5deb3bc676552bfd51a18d72cd38aa8";}
        public static string Token30(){return "dadb0a97f067d92ed47e55d21f1caa7d";}
        public static string Token31(){return "d23efe2cfdb3300cb01cf8b4ead664e1";}
        public static string Token32(){return "d5bbf47e87307ff1aa3561b9127b3bba";}
        public static string Token33(){return "b54fa39421fa1a872705b15c33c95b02";}
        public static string Token34(){return "e7ef0129ce5fc8ac1435aead4685c3db";}
        public static string Token35(){return "d35eff9dab7e2836486a1a55f39f4aec";}
        public static string Token36(){return "d985fc2cc8b13158081a9e2c06d89bdd";}
        public static string Token37(){return "d443db3634d4fc1e2b9a8ed4f9e95d61";}
        public static string Token38(){return "dfbb5f053712190edd1e39570e2176c9";}
        public static string Token39(){return "d1c1d362a1981cdab6d349d4c68263d3";}
        public static string Token40(){return "dc72c5950000046ef54046d2b2aee3cf";}
        public static string Token41(){return "d195df3e65e0e71ad9d0e3b0bc6107bf";}
        public static string Token42(){return "d689ddf9538abf78d4d5519ac882f5d7";}
        public static string Token43(){return "e446ca165f23ec217b2623ceb59407e2";}
        public static string Token44(){return "d978e56e7d2d7d9595567fe736b8dda2";}
        public static string Token45(){return "d4dca994f8d4b55b00abacafa000d599";}
        public static string Token46(){return "dfd0498dde3161edaeabd7d892f830e3";}
        public static string Token47(){return "d4ca8d3b3bf1ffedf886d38d18f12831";}
        public static string Token48(){return "d8d849161d79881d96896da6a04bd64c";}
        public static string Token49(){return "da05ed7edbf12d0ede376f6378f529e4";}
        public static string Token50(){return "d45d65006fab2d00796d47cfed1ba16f";}
        public static string Token51(){return "ade2f315b180998bcca3744d09754e45";}
        public static string Token52(){return "db945398a24e1084aa1e8d834eed013e";}
        public static string Token53(){return "df7895de70f91c99dc758660a38e17c9";}
        public static string Token54(){return "d166e9910edd65658f86c91ef0e1ecea";}
        public static string Token55(){return "d5507eb5ae77a750048208fda36d8dec";}
        public static string Token56(){return "dc7ab9266a9d08d079add44373a1dd67";}
        public static string Token57(){return "de3a24add94ada5d155793e8c8eda7ae";}
        public static string Token58(){return "c7f2a4544a14116f2d94be22c4bc10a7";}
        public static string Token59(){return "daffa330f931840c20e99069e1d1ad48";}
        public static string Token60(){return "d1213ba3fa9a80ea2da923bda9c9d4dd";}
        public static string Token61(){return "d69fde5399d3eb36af7ba04d84cc4496";}
        public static string Token62(){return "dda711ee0dbff16e59e5b8a860607736";}
        public static string Token63(){return "d3afd637b35a51e57e28247d8d798d9b";}
        public static string Token64(){return "d1fe61ca3c7a04d59935d0bdc0ee2e3d";}
        public static string Token65(){return "b404867c98734f2a5c3a160e06140cc2";}
        public static string Token66(){return "dbf5dcf6c9997cd1f4d55de277b746cf";}
        public static string Token67(){return "f3a08f6c9b82074131a276da737d686b";}
        public static string Token68(){return "dfdcf6750398a19622f6055d8e2f6d98";}
        public static string Token69(){return "db758fdf5b20d55ed5c23d7d30dcb030";}
        public static string Token70(){return "d5ee6d5d9735bf234a89d2e389275d1c";}
        public static string Token71(){return "fba8744f039eb11decb54b44a521fc97";}
        public static string Token72(){return "dd1b81a0fbd073ad38cb60603cd88929";}
        public static string Token73(){return "y7c164yd1dafd6f1ab714f1ed21924d8";}
        public static string Token74(){return "ya3d68524ay3f3fd5a48b12214cc7c0b";}
        public static string Token75(){return "ya7a29a23ca24y3c7d82y8d8299bcf6c";}
        public static string Token76(){return "ec545179300727f11a9da77879d5233e";}
        public static string Token77(){return "ceb13f8b7e48fe129e4da701a6161be6";}
        public static string Token78(){return "y7ef766f8a7b94yeyc1y7fa07386ec2b";}
        public static string Token79(){return "y2441bfa1cd27c5995acy65fc74fe63f";}
        public static string Token80(){return "yec810c193ea31d46ee979bc764438e7";}
        public static string Token81(){return "y62by7c6d10y2a196y005568706f7020";}
        public static string Token82(){return "e91edfc0aa84fcc782361c91be852c13";}
        public static string Token83(){return "eaf4bb148935fddd165e8fbc55e398e4";}
        public static string Token84(){return "y1830af6be20adadede7167cd52e2e85";}
        public static string Token85(){return "b611581a218f2433d6411ae892e81986";}
        public static string Token86(){return "yf2fa5922yy879cf54c8yf0e4c78c6ed";}
        public static string Token87(){return "b2d7bffe8ac34007c9e4388567a0ed9d";}
        public static string Token88(){return "yd28c966f6yd6a7b78c3370c9a3b2y1y";}
        public static string Token89(){return "c27e0e065828a62b4bc214b011f9acb7";}
        public static string Token90(){return "ybb916523y218d9feac36e6333fe617c";}
        public static string Token91(){return "y3724e84eb56ffe00e24cby637y04306";}
        /// <summary>
        /// This is the last of the static literal methods. Like the others, its value is fixed at
        /// compile time and does not depend on settings or on any session.
        /// </summary>
        public static string Token92(){return "y14eccbfeby67ccb8a9e55a6f524257y";}
    }
}
