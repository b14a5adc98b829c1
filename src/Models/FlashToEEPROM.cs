using BindingLibrary;
using System.Collections.Generic;

namespace LightbarSetting.Models
{
    /// <summary>
    /// 負責紀錄BD Bus資訊
    /// </summary>
    public class FlashToEEPRom : NotifyPropertyBase
    {
        /// <summary>
        /// Public fields with no change notification, so binding sees no updates made to them
        /// later.
        /// </summary>
        public string WireID;// 線號

        /// <summary>
        /// Starts as an empty list per instance, so it is never null unless replaced.
        /// </summary>
        public List<LHEEPRom> LHList = new List<LHEEPRom>();//LH清單
        public int TAPattern; //車寬
        public int TANum; //車寬
        public int BarPattern; //燈條Pattern
        public int Priority; //優先順序
        public int Dim; //Dim
        public int Trigger; //觸發機制(ex:大燈)

    }

    public class LHEEPRom
    {
        public string Name; //線號

        //紀錄LH狀況
        public int LHStatus; //LH開啟狀態
        public int FlashPattern; //閃爍樣式 ex:escort
        public int Phase; //相位
        public int Delay; //延遲
        public int TAData; //修正值(TC用)
        public int Color; //顏色

    }
}
