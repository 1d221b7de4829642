/*
 * Groups the SignInConfig rows by month and looks up a single day within a month. Load fills a
 * dictionary keyed by row id and a month-to-rows dictionary; both lookups read only the month
 * grouping, so Load must run before either.
 */
using System.Collections.Generic;



    public class SignInDescContainer : DescContianer
    {
        private Dictionary<int,List<SignInDesc>> m_SignMonthList;

        private Dictionary<int, SignInDesc> m_SignDescDic;

        /// <summary>
        /// Takes the month's list and returns the first row whose m_id equals day, so month 2, day
        /// 5 gives the month-2 row with id 5, or null if there is none. A missing month is logged
        /// as a warning and also gives null.
        /// </summary>
        public SignInDesc GetData(int month,int day)
        {
            List<SignInDesc> signList;
            m_SignMonthList.TryGetValue(month, out signList);
            if (signList == null)
            {
                Debuger.LogWarning("signinConfig not exist round : " + month + "  list");
                return null;
            }
            for (int i = 0; i < signList.Count; i++)
            {
                if (signList[i].m_id == day)
                {
                    return signList[i];
                }
            }
            return null;
        }

       /// <summary>
       /// Unlike GetData, a missing month returns null without logging.
       /// </summary>
       public  List<SignInDesc> GetListByMonth(int month)
       {
           List<SignInDesc> list = null;
           m_SignMonthList.TryGetValue(month, out list);
           return list;
       }

        public override void Load()
        {
            m_SignDescDic = new Dictionary<int, SignInDesc>();
            m_SignMonthList = new Dictionary<int, List<SignInDesc>>();
            string configXml = ResourcesManager.Instance.LoadConfigXML("SignInConfig");
            SignInDesc[] descArray = SignInDesc.Parse(configXml);
            for (int i = 0; i < descArray.Length; i++)
            {
                if (!m_SignDescDic.ContainsKey(descArray[i].m_id))
                {
                    m_SignDescDic.Add(descArray[i].m_id, descArray[i]);
                }
                else
                {
                    Debuger.LogWarning("SignInConfig :id is repeated: " + descArray[i].m_id);
                }

                // Every row is added to its month's list, even one whose id was flagged as
                // repeated above, so the list keeps the duplicate.
                if (m_SignMonthList.ContainsKey(descArray[i].m_month))
                {
                    m_SignMonthList[descArray[i].m_month].Add(descArray[i]);
                }
                else
                {
                    m_SignMonthList.Add(descArray[i].m_month, new List<SignInDesc>());
                    m_SignMonthList[descArray[i].m_month].Add(descArray[i]);
                }
            }
        }
    }
