/*
 * Supplies a fixed table of canvas positions for the cable exit image, one for each light bar
 * series, length code, cable side and screen step. Each CableExit row pairs those four key values
 * with one Thickness in ImageLocation. CableExitModel fills its table when an instance is built,
 * and GetDefaultCableExitData hands that list out for callers to search. No two rows share the
 * same four keys, so a match on all four yields exactly one row or none. Nothing in this code
 * filters, sorts or validates rows; picking a row by key is left to whoever reads the list.
 */
using BindingLibrary;
using System.Collections.ObjectModel;
using System.Windows;
using static LightbarSetting.Models.CableExit;
using static LightbarSetting.Models.DefaultCable;

namespace LightbarSetting.Models
{
    /// <summary>
    /// Has no bindable property of its own despite the base class; its only state is the private
    /// row list, created inline at construction. Two CableExitModel objects hold two separate
    /// lists, so a change made through one is not seen by the other. Rows are stored grouped by
    /// series (LSBD, then LRDN, then LRDN_FIT_PLUS). Within a series they follow SoftwareStep in
    /// enum order, within a step left rows come before right rows, and within a side rows run by
    /// ascending length code.
    /// </summary>
    class CableExitModel : NotifyPropertyBase
    {
        /// <summary>
        /// Hardware Design，會依照不同產品改變線材出線口位置。
        /// 目前依照型號會有三種組合(區分左、右)。
        ///
        /// 其中LSDB-L4H、LRDN兩種有不同軟件界面出現(STEP2、STEP3)
        /// 每一種型號依照線材連接，有不同的畫布坐標
        ///
        /// </summary>
        public ObservableCollection<CableExit> GetDefaultCableExitData()
        {
            // Returns the stored list itself, not a copy. An Add, Remove or replacement made
            // through the result changes what every later call on the same instance returns, and
            // ObservableCollection raises CollectionChanged for it, so a view bound to the list
            // sees the change too. The CableExit rows are shared as well: assigning a new
            // ImageLocation to a returned row changes the table. The result is never null, since
            // the field is set inline and no code here reassigns it.
            return _DefaultCableExit;
        }



        /// <summary>
        /// ImageLocation is a WPF Thickness in left, top, right, bottom order. The table holds 18
        /// LSBD rows (2 sides by 3 lengths by 3 steps) and 36 rows each for LRDN and LRDN_FIT_PLUS
        /// (2 by 6 by 3), 90 in all. LRDN_FIT_PLUS rows copy LRDN's margins value for value, so
        /// moving an image for one of these series leaves the other where it was unless both blocks
        /// are edited. The no-duplicate rule holds only because of how the rows are written; adding
        /// a row with an existing key makes a four-key match return two rows.
        /// </summary>
        private ObservableCollection<CableExit> _DefaultCableExit = new ObservableCollection<CableExit>
             {
                 ///LSDB-L4H 440mm, 480mm, 540mm,  (Left CableExit)
                 new CableExit() { Cable = cable.TheLeft, ImageLocation=new Thickness (156,178 ,0,0), LightbarSeriesKey = SeriesKey.LSBD, LightbarLengthID = "L44", SoftwareStep = softwareStep.STEP2 },
                 new CableExit() { Cable = cable.TheLeft, ImageLocation=new Thickness (126, 178, 0, 0), LightbarSeriesKey = SeriesKey.LSBD, LightbarLengthID = "L48", SoftwareStep = softwareStep.STEP2 },
                 new CableExit() { Cable = cable.TheLeft, ImageLocation=new Thickness (96,178 ,0 ,0 ), LightbarSeriesKey =SeriesKey.LSBD, LightbarLengthID = "L54", SoftwareStep = softwareStep.STEP2 },
                 //LSDB-L4H 440mm, 480mm, 540mm,  (Right CableExit)
                 new CableExit() { Cable = cable.TheRight, ImageLocation=new Thickness(545, 178, 0, 0), LightbarSeriesKey =SeriesKey.LSBD, LightbarLengthID = "L44", SoftwareStep = softwareStep.STEP2 },
                 new CableExit() { Cable = cable.TheRight, ImageLocation=new Thickness(575, 178, 0, 0), LightbarSeriesKey =SeriesKey.LSBD, LightbarLengthID = "L48", SoftwareStep = softwareStep.STEP2 },
                 new CableExit() { Cable = cable.TheRight, ImageLocation=new Thickness(605, 178, 0, 0), LightbarSeriesKey =SeriesKey.LSBD, LightbarLengthID = "L54", SoftwareStep = softwareStep.STEP2 },
                 
        //         //LSBD-L4H 440mm, 480mm, 540mm,  (Left CableExit)
        //         //STEP3 -1 

                 new CableExit() { Cable = cable.TheLeft, ImageLocation=new Thickness (120, 3 , 500, 11 ), LightbarSeriesKey = SeriesKey.LSBD, LightbarLengthID = "L44", SoftwareStep = softwareStep.STEP3_1 },
                 new CableExit() { Cable = cable.TheLeft, ImageLocation=new Thickness (90 , 3 , 530, 11 ), LightbarSeriesKey = SeriesKey.LSBD, LightbarLengthID = "L48", SoftwareStep = softwareStep.STEP3_1 },
                 new CableExit() { Cable = cable.TheLeft, ImageLocation=new Thickness (60 , 3 , 560, 11 ), LightbarSeriesKey = SeriesKey.LSBD, LightbarLengthID = "L54", SoftwareStep = softwareStep.STEP3_1 },
                 //LSDB-L4H 440mm, 480mm, 540mm,  (Right CableExit)
                 new CableExit() { Cable = cable.TheRight, ImageLocation=new Thickness(508,3  , 121,10), LightbarSeriesKey = SeriesKey.LSBD, LightbarLengthID = "L44", SoftwareStep = softwareStep.STEP3_1 },
                 new CableExit() { Cable = cable.TheRight, ImageLocation=new Thickness(538,3  , 91, 10 ), LightbarSeriesKey = SeriesKey.LSBD, LightbarLengthID = "L48", SoftwareStep = softwareStep.STEP3_1 },
                 new CableExit() { Cable = cable.TheRight, ImageLocation=new Thickness(568,3  , 61, 10 ), LightbarSeriesKey = SeriesKey.LSBD, LightbarLengthID = "L54", SoftwareStep = softwareStep.STEP3_1 },

        //         //LSBD-L4H 440mm, 480mm, 540mm,  (Left CableExit)
        //         //STEP3 -2
                 new CableExit() { Cable = cable.TheLeft, ImageLocation=new Thickness(265, 90, 415, 74), LightbarSeriesKey = SeriesKey.LSBD, LightbarLengthID = "L44", SoftwareStep = softwareStep.STEP3_2 },
                 new CableExit() { Cable = cable.TheLeft, ImageLocation=new Thickness(235, 90, 415, 74), LightbarSeriesKey = SeriesKey.LSBD, LightbarLengthID = "L48", SoftwareStep = softwareStep.STEP3_2 },
                 new CableExit() { Cable = cable.TheLeft, ImageLocation=new Thickness(205 , 90 , 415, 74 ), LightbarSeriesKey = SeriesKey.LSBD, LightbarLengthID = "L54", SoftwareStep = softwareStep.STEP3_2 },
                 ////LSDB-L4H 440mm, 480mm, 540mm,  (Right CableExit)
                 new CableExit() { Cable = cable.TheRight, ImageLocation=new Thickness(513, 90 , 116, 74 ), LightbarSeriesKey = SeriesKey.LSBD, LightbarLengthID = "L44", SoftwareStep = softwareStep.STEP3_2 },
                 new CableExit() { Cable = cable.TheRight, ImageLocation=new Thickness(543, 90 , 86, 74  ), LightbarSeriesKey = SeriesKey.LSBD, LightbarLengthID = "L48", SoftwareStep = softwareStep.STEP3_2 },
                 new CableExit() { Cable = cable.TheRight, ImageLocation=new Thickness(573 , 90 , 56, 74  ), LightbarSeriesKey = SeriesKey.LSBD, LightbarLengthID = "L54", SoftwareStep = softwareStep.STEP3_2 },





                 ////LRDN-FIT  420mm, 480mm, 540mm,  (Left CableExit)
                 ///
                 new CableExit() { Cable = cable.TheLeft, ImageLocation=new Thickness(253 , 196 , 0, 0 ), LightbarSeriesKey = SeriesKey.LRDN, LightbarLengthID = "L42", SoftwareStep = softwareStep.STEP2 },
                 new CableExit() { Cable = cable.TheLeft, ImageLocation=new Thickness(228 , 196 , 0, 0  ), LightbarSeriesKey = SeriesKey.LRDN, LightbarLengthID = "L48", SoftwareStep = softwareStep.STEP2 },
                 new CableExit() { Cable = cable.TheLeft, ImageLocation=new Thickness(203 , 196 , 0, 0  ), LightbarSeriesKey = SeriesKey.LRDN, LightbarLengthID = "L54", SoftwareStep = softwareStep.STEP2 },
                 new CableExit() { Cable = cable.TheLeft, ImageLocation=new Thickness(178 , 196 , 0, 0  ), LightbarSeriesKey = SeriesKey.LRDN, LightbarLengthID = "L60", SoftwareStep = softwareStep.STEP2 },
                 new CableExit() { Cable = cable.TheLeft, ImageLocation=new Thickness(153 , 196 , 0, 0  ), LightbarSeriesKey = SeriesKey.LRDN, LightbarLengthID = "L66", SoftwareStep = softwareStep.STEP2 },
                 new CableExit() { Cable = cable.TheLeft, ImageLocation=new Thickness(128 , 196 , 0, 0  ), LightbarSeriesKey = SeriesKey.LRDN, LightbarLengthID = "L72", SoftwareStep = softwareStep.STEP2 },

                 new CableExit() { Cable = cable.TheRight, ImageLocation=new Thickness (468, 196 , 0, 0 ), LightbarSeriesKey = SeriesKey.LRDN, LightbarLengthID = "L42", SoftwareStep = softwareStep.STEP2 },
                 new CableExit() { Cable = cable.TheRight, ImageLocation=new Thickness(493 , 196 , 0, 0 ), LightbarSeriesKey = SeriesKey.LRDN, LightbarLengthID = "L48", SoftwareStep = softwareStep.STEP2 },
                 new CableExit() { Cable = cable.TheRight, ImageLocation=new Thickness(518 , 196 , 0, 0 ), LightbarSeriesKey = SeriesKey.LRDN, LightbarLengthID = "L54", SoftwareStep = softwareStep.STEP2 },
                 new CableExit() { Cable = cable.TheRight, ImageLocation=new Thickness(543 , 196 , 0, 0 ), LightbarSeriesKey = SeriesKey.LRDN, LightbarLengthID = "L60", SoftwareStep = softwareStep.STEP2 },
                 new CableExit() { Cable = cable.TheRight, ImageLocation=new Thickness(568 , 196 , 0, 0 ), LightbarSeriesKey = SeriesKey.LRDN, LightbarLengthID = "L66", SoftwareStep = softwareStep.STEP2 },
                 new CableExit() { Cable = cable.TheRight, ImageLocation=new Thickness(593 , 196 , 0, 0 ), LightbarSeriesKey = SeriesKey.LRDN, LightbarLengthID = "L72", SoftwareStep = softwareStep.STEP2 },

                 //LRDN-FIT  420mm, 480mm, 540mm,  (Left CableExit)  (Step3- 1)

                 new CableExit() { Cable = cable.TheLeft, ImageLocation=new Thickness(225, 0 , 0, 0 ), LightbarSeriesKey = SeriesKey.LRDN, LightbarLengthID = "L42", SoftwareStep = softwareStep.STEP3_1 },
                 new CableExit() { Cable = cable.TheLeft, ImageLocation=new Thickness(200, 0 , 0, 0 ), LightbarSeriesKey = SeriesKey.LRDN, LightbarLengthID = "L48", SoftwareStep = softwareStep.STEP3_1 },
                 new CableExit() { Cable = cable.TheLeft, ImageLocation=new Thickness(175, 0 , 0, 0 ), LightbarSeriesKey = SeriesKey.LRDN, LightbarLengthID = "L54", SoftwareStep = softwareStep.STEP3_1 },
                 new CableExit() { Cable = cable.TheLeft, ImageLocation=new Thickness(150, 0 , 0, 0 ), LightbarSeriesKey = SeriesKey.LRDN, LightbarLengthID = "L60", SoftwareStep = softwareStep.STEP3_1 },
                 new CableExit() { Cable = cable.TheLeft, ImageLocation=new Thickness(125, 0 , 0, 0 ), LightbarSeriesKey = SeriesKey.LRDN, LightbarLengthID = "L66", SoftwareStep = softwareStep.STEP3_1 },
                 new CableExit() { Cable = cable.TheLeft, ImageLocation=new Thickness(100, 0 , 0, 0 ), LightbarSeriesKey = SeriesKey.LRDN, LightbarLengthID = "L72", SoftwareStep = softwareStep.STEP3_1 },

                 new CableExit() { Cable = cable.TheRight, ImageLocation=new Thickness(220 , 0 , 0, 0 ), LightbarSeriesKey = SeriesKey.LRDN, LightbarLengthID = "L42", SoftwareStep = softwareStep.STEP3_1 },
                 new CableExit() { Cable = cable.TheRight, ImageLocation=new Thickness(270 , 0 , 0, 0 ), LightbarSeriesKey = SeriesKey.LRDN, LightbarLengthID = "L48", SoftwareStep = softwareStep.STEP3_1 },
                 new CableExit() { Cable = cable.TheRight, ImageLocation=new Thickness(320 , 0 , 0, 0 ), LightbarSeriesKey = SeriesKey.LRDN, LightbarLengthID = "L54", SoftwareStep = softwareStep.STEP3_1 },
                 new CableExit() { Cable = cable.TheRight, ImageLocation=new Thickness(370 , 0 , 0, 0 ), LightbarSeriesKey = SeriesKey.LRDN, LightbarLengthID = "L60", SoftwareStep = softwareStep.STEP3_1 },
                 new CableExit() { Cable = cable.TheRight, ImageLocation=new Thickness(420 , 0 , 0, 0 ), LightbarSeriesKey = SeriesKey.LRDN, LightbarLengthID = "L66", SoftwareStep = softwareStep.STEP3_1 },
                 new CableExit() { Cable = cable.TheRight, ImageLocation=new Thickness(470 , 0 , 0, 0 ), LightbarSeriesKey = SeriesKey.LRDN, LightbarLengthID = "L72", SoftwareStep = softwareStep.STEP3_1 },

                 ////LRDN-FIT  420mm, 480mm, 540mm,  (Left CableExit)  (Step3- 2)

                 new CableExit() { Cable = cable.TheLeft, ImageLocation=new Thickness(350 , 90, 0 , 0 ), LightbarSeriesKey = SeriesKey.LRDN, LightbarLengthID = "L42", SoftwareStep = softwareStep.STEP3_2 },
                 new CableExit() { Cable = cable.TheLeft, ImageLocation=new Thickness(325 , 90, 0 , 0 ), LightbarSeriesKey = SeriesKey.LRDN, LightbarLengthID = "L48", SoftwareStep = softwareStep.STEP3_2 },
                 new CableExit() { Cable = cable.TheLeft, ImageLocation=new Thickness(300 , 90, 0 , 0 ), LightbarSeriesKey = SeriesKey.LRDN, LightbarLengthID = "L54", SoftwareStep = softwareStep.STEP3_2 },
                 new CableExit() { Cable = cable.TheLeft, ImageLocation=new Thickness(275 , 90, 0 , 0 ), LightbarSeriesKey = SeriesKey.LRDN, LightbarLengthID = "L60", SoftwareStep = softwareStep.STEP3_2 },
                 new CableExit() { Cable = cable.TheLeft, ImageLocation=new Thickness(250 , 90, 0 , 0 ), LightbarSeriesKey = SeriesKey.LRDN, LightbarLengthID = "L66", SoftwareStep = softwareStep.STEP3_2 },
                 new CableExit() { Cable = cable.TheLeft, ImageLocation=new Thickness(225 , 90, 0 , 0 ), LightbarSeriesKey = SeriesKey.LRDN, LightbarLengthID = "L72", SoftwareStep = softwareStep.STEP3_2 },

                 new CableExit() { Cable = cable.TheRight, ImageLocation=new Thickness(220,90,0,0), LightbarSeriesKey = SeriesKey.LRDN, LightbarLengthID = "L42", SoftwareStep = softwareStep.STEP3_2 },
                 new CableExit() { Cable = cable.TheRight, ImageLocation=new Thickness(270,90,0,0), LightbarSeriesKey = SeriesKey.LRDN, LightbarLengthID = "L48", SoftwareStep = softwareStep.STEP3_2 },
                 new CableExit() { Cable = cable.TheRight, ImageLocation=new Thickness(320,90,0,0), LightbarSeriesKey = SeriesKey.LRDN, LightbarLengthID = "L54", SoftwareStep = softwareStep.STEP3_2 },
                 new CableExit() { Cable = cable.TheRight, ImageLocation=new Thickness(370,90,0,0), LightbarSeriesKey = SeriesKey.LRDN, LightbarLengthID = "L60", SoftwareStep = softwareStep.STEP3_2 },
                 new CableExit() { Cable = cable.TheRight, ImageLocation=new Thickness(420,90,0,0), LightbarSeriesKey = SeriesKey.LRDN, LightbarLengthID = "L66", SoftwareStep = softwareStep.STEP3_2 },
                 new CableExit() { Cable = cable.TheRight, ImageLocation=new Thickness(470,90,0,0), LightbarSeriesKey = SeriesKey.LRDN, LightbarLengthID = "L72", SoftwareStep = softwareStep.STEP3_2 },


                 ////LRDN-FIT  420mm, 480mm, 540mm,  (Left CableExit)
                 ///
                 new CableExit() { Cable = cable.TheLeft, ImageLocation=new Thickness(253 , 196 , 0, 0 ), LightbarSeriesKey = SeriesKey.LRDN_FIT_PLUS, LightbarLengthID = "L42", SoftwareStep = softwareStep.STEP2 },
                 new CableExit() { Cable = cable.TheLeft, ImageLocation=new Thickness(228 , 196 , 0, 0  ), LightbarSeriesKey = SeriesKey.LRDN_FIT_PLUS, LightbarLengthID = "L48", SoftwareStep = softwareStep.STEP2 },
                 new CableExit() { Cable = cable.TheLeft, ImageLocation=new Thickness(203 , 196 , 0, 0  ), LightbarSeriesKey = SeriesKey.LRDN_FIT_PLUS, LightbarLengthID = "L54", SoftwareStep = softwareStep.STEP2 },
                 new CableExit() { Cable = cable.TheLeft, ImageLocation=new Thickness(178 , 196 , 0, 0  ), LightbarSeriesKey = SeriesKey.LRDN_FIT_PLUS, LightbarLengthID = "L60", SoftwareStep = softwareStep.STEP2 },
                 new CableExit() { Cable = cable.TheLeft, ImageLocation=new Thickness(153 , 196 , 0, 0  ), LightbarSeriesKey = SeriesKey.LRDN_FIT_PLUS, LightbarLengthID = "L66", SoftwareStep = softwareStep.STEP2 },
                 new CableExit() { Cable = cable.TheLeft, ImageLocation=new Thickness(128 , 196 , 0, 0  ), LightbarSeriesKey = SeriesKey.LRDN_FIT_PLUS, LightbarLengthID = "L72", SoftwareStep = softwareStep.STEP2 },

                 new CableExit() { Cable = cable.TheRight, ImageLocation=new Thickness (468, 196 , 0, 0 ), LightbarSeriesKey = SeriesKey.LRDN_FIT_PLUS, LightbarLengthID = "L42", SoftwareStep = softwareStep.STEP2 },
                 new CableExit() { Cable = cable.TheRight, ImageLocation=new Thickness(493 , 196 , 0, 0 ), LightbarSeriesKey = SeriesKey.LRDN_FIT_PLUS, LightbarLengthID = "L48", SoftwareStep = softwareStep.STEP2 },
                 new CableExit() { Cable = cable.TheRight, ImageLocation=new Thickness(518 , 196 , 0, 0 ), LightbarSeriesKey = SeriesKey.LRDN_FIT_PLUS, LightbarLengthID = "L54", SoftwareStep = softwareStep.STEP2 },
                 new CableExit() { Cable = cable.TheRight, ImageLocation=new Thickness(543 , 196 , 0, 0 ), LightbarSeriesKey = SeriesKey.LRDN_FIT_PLUS, LightbarLengthID = "L60", SoftwareStep = softwareStep.STEP2 },
                 new CableExit() { Cable = cable.TheRight, ImageLocation=new Thickness(568 , 196 , 0, 0 ), LightbarSeriesKey = SeriesKey.LRDN_FIT_PLUS, LightbarLengthID = "L66", SoftwareStep = softwareStep.STEP2 },
                 new CableExit() { Cable = cable.TheRight, ImageLocation=new Thickness(593 , 196 , 0, 0 ), LightbarSeriesKey = SeriesKey.LRDN_FIT_PLUS, LightbarLengthID = "L72", SoftwareStep = softwareStep.STEP2 },

                 //LRDN-FIT  420mm, 480mm, 540mm,  (Left CableExit)  (Step3- 1)

                 new CableExit() { Cable = cable.TheLeft, ImageLocation=new Thickness(225, 0 , 0, 0 ), LightbarSeriesKey = SeriesKey.LRDN_FIT_PLUS, LightbarLengthID = "L42", SoftwareStep = softwareStep.STEP3_1 },
                 new CableExit() { Cable = cable.TheLeft, ImageLocation=new Thickness(200, 0 , 0, 0 ), LightbarSeriesKey = SeriesKey.LRDN_FIT_PLUS, LightbarLengthID = "L48", SoftwareStep = softwareStep.STEP3_1 },
                 new CableExit() { Cable = cable.TheLeft, ImageLocation=new Thickness(175, 0 , 0, 0 ), LightbarSeriesKey = SeriesKey.LRDN_FIT_PLUS, LightbarLengthID = "L54", SoftwareStep = softwareStep.STEP3_1 },
                 new CableExit() { Cable = cable.TheLeft, ImageLocation=new Thickness(150, 0 , 0, 0 ), LightbarSeriesKey = SeriesKey.LRDN_FIT_PLUS, LightbarLengthID = "L60", SoftwareStep = softwareStep.STEP3_1 },
                 new CableExit() { Cable = cable.TheLeft, ImageLocation=new Thickness(125, 0 , 0, 0 ), LightbarSeriesKey = SeriesKey.LRDN_FIT_PLUS, LightbarLengthID = "L66", SoftwareStep = softwareStep.STEP3_1 },
                 new CableExit() { Cable = cable.TheLeft, ImageLocation=new Thickness(100, 0 , 0, 0 ), LightbarSeriesKey = SeriesKey.LRDN_FIT_PLUS, LightbarLengthID = "L72", SoftwareStep = softwareStep.STEP3_1 },

                 new CableExit() { Cable = cable.TheRight, ImageLocation=new Thickness(220 , 0 , 0, 0 ), LightbarSeriesKey = SeriesKey.LRDN_FIT_PLUS, LightbarLengthID = "L42", SoftwareStep = softwareStep.STEP3_1 },
                 new CableExit() { Cable = cable.TheRight, ImageLocation=new Thickness(270 , 0 , 0, 0 ), LightbarSeriesKey = SeriesKey.LRDN_FIT_PLUS, LightbarLengthID = "L48", SoftwareStep = softwareStep.STEP3_1 },
                 new CableExit() { Cable = cable.TheRight, ImageLocation=new Thickness(320 , 0 , 0, 0 ), LightbarSeriesKey = SeriesKey.LRDN_FIT_PLUS, LightbarLengthID = "L54", SoftwareStep = softwareStep.STEP3_1 },
                 new CableExit() { Cable = cable.TheRight, ImageLocation=new Thickness(370 , 0 , 0, 0 ), LightbarSeriesKey = SeriesKey.LRDN_FIT_PLUS, LightbarLengthID = "L60", SoftwareStep = softwareStep.STEP3_1 },
                 new CableExit() { Cable = cable.TheRight, ImageLocation=new Thickness(420 , 0 , 0, 0 ), LightbarSeriesKey = SeriesKey.LRDN_FIT_PLUS, LightbarLengthID = "L66", SoftwareStep = softwareStep.STEP3_1 },
                 new CableExit() { Cable = cable.TheRight, ImageLocation=new Thickness(470 , 0 , 0, 0 ), LightbarSeriesKey = SeriesKey.LRDN_FIT_PLUS, LightbarLengthID = "L72", SoftwareStep = softwareStep.STEP3_1 },

                 ////LRDN-FIT  420mm, 480mm, 540mm,  (Left CableExit)  (Step3- 2)

                 new CableExit() { Cable = cable.TheLeft, ImageLocation=new Thickness(350 , 90, 0 , 0 ), LightbarSeriesKey = SeriesKey.LRDN_FIT_PLUS, LightbarLengthID = "L42", SoftwareStep = softwareStep.STEP3_2 },
                 new CableExit() { Cable = cable.TheLeft, ImageLocation=new Thickness(325 , 90, 0 , 0 ), LightbarSeriesKey = SeriesKey.LRDN_FIT_PLUS, LightbarLengthID = "L48", SoftwareStep = softwareStep.STEP3_2 },
                 new CableExit() { Cable = cable.TheLeft, ImageLocation=new Thickness(300 , 90, 0 , 0 ), LightbarSeriesKey = SeriesKey.LRDN_FIT_PLUS, LightbarLengthID = "L54", SoftwareStep = softwareStep.STEP3_2 },
                 new CableExit() { Cable = cable.TheLeft, ImageLocation=new Thickness(275 , 90, 0 , 0 ), LightbarSeriesKey = SeriesKey.LRDN_FIT_PLUS, LightbarLengthID = "L60", SoftwareStep = softwareStep.STEP3_2 },
                 new CableExit() { Cable = cable.TheLeft, ImageLocation=new Thickness(250 , 90, 0 , 0 ), LightbarSeriesKey = SeriesKey.LRDN_FIT_PLUS, LightbarLengthID = "L66", SoftwareStep = softwareStep.STEP3_2 },
                 new CableExit() { Cable = cable.TheLeft, ImageLocation=new Thickness(225 , 90, 0 , 0 ), LightbarSeriesKey = SeriesKey.LRDN_FIT_PLUS, LightbarLengthID = "L72", SoftwareStep = softwareStep.STEP3_2 },

                 new CableExit() { Cable = cable.TheRight, ImageLocation=new Thickness(220,90,0,0), LightbarSeriesKey = SeriesKey.LRDN_FIT_PLUS, LightbarLengthID = "L42", SoftwareStep = softwareStep.STEP3_2 },
                 new CableExit() { Cable = cable.TheRight, ImageLocation=new Thickness(270,90,0,0), LightbarSeriesKey = SeriesKey.LRDN_FIT_PLUS, LightbarLengthID = "L48", SoftwareStep = softwareStep.STEP3_2 },
                 new CableExit() { Cable = cable.TheRight, ImageLocation=new Thickness(320,90,0,0), LightbarSeriesKey = SeriesKey.LRDN_FIT_PLUS, LightbarLengthID = "L54", SoftwareStep = softwareStep.STEP3_2 },
                 new CableExit() { Cable = cable.TheRight, ImageLocation=new Thickness(370,90,0,0), LightbarSeriesKey = SeriesKey.LRDN_FIT_PLUS, LightbarLengthID = "L60", SoftwareStep = softwareStep.STEP3_2 },
                 new CableExit() { Cable = cable.TheRight, ImageLocation=new Thickness(420,90,0,0), LightbarSeriesKey = SeriesKey.LRDN_FIT_PLUS, LightbarLengthID = "L66", SoftwareStep = softwareStep.STEP3_2 },
                 new CableExit() { Cable = cable.TheRight, ImageLocation=new Thickness(470,90,0,0), LightbarSeriesKey = SeriesKey.LRDN_FIT_PLUS, LightbarLengthID = "L72", SoftwareStep = softwareStep.STEP3_2 },


             };

    }

    /// <summary>
    /// One row of the table: the cable side, series, length code and screen step it applies to, and
    /// where the image sits. In some steps the margins keep a fixed span while the offset moves. In
    /// LSBD STEP3_1 left rows, left plus right is 620 for every length (120+500, 90+530, 60+560).
    /// In LSBD right rows of both STEP3_1 and STEP3_2 the sum is 629 (508+121, 538+91, 513+116,
    /// 573+56). In these rows only the position changes between lengths; the distance between the
    /// two margins does not.
    /// </summary>
    public class CableExit:NotifyPropertyBase
    {
        /// <summary>
        /// Members carry explicit values 0, 1 and 2, so a stored int casts straight to them; any
        /// other int casts without error but no table row uses it.
        /// </summary>
        public enum softwareStep
        {
            /// <summary>
            /// In STEP2 rows only the left and top margins are set; right and bottom are 0. Top is
            /// 178 for LSBD and 196 for LRDN and LRDN_FIT_PLUS. The horizontal step per length is
            /// 30 for LSBD (left 156, 126, 96; right 545, 575, 605) and 25 for the LRDN pair. For
            /// example, LRDN left rows run from 253 down to 128, and right rows from 468 up to 593,
            /// across L42 to L72.
            /// </summary>
            STEP2 = 0,
            /// <summary>
            /// STEP3_1 rows differ by series. LSBD sets all four margins, with top 3 and a bottom
            /// of 11 on the left side and 10 on the right. The LRDN pair set only the left margin,
            /// with top 0. LRDN left rows step by 25 (225 down to 100) but right rows step by 50
            /// (220, 270, up to 470), so across the six lengths the right side covers twice the
            /// distance of the left.
            /// </summary>
            STEP3_1 = 1,
            /// <summary>
            /// STEP3_2 rows all use top 90. LSBD also sets bottom 74: its left rows keep the right
            /// margin at 415 while left goes 265, 235, 205, and its right rows shrink the right
            /// margin as the left grows. The LRDN pair set only left and top. Their left rows run
            /// from 350 down to 225 by 25, and their right rows from 220 up to 470 by 50, the same
            /// left offsets as their STEP3_1 right rows.
            /// </summary>
            STEP3_2 = 2,
        }


        /// <summary>
        /// Uses DefaultCable.cable, where TheLeft is 0 and TheRight is 1. Every series, length and
        /// step in the table has both a left and a right row, so flipping only the side of an
        /// existing key always finds a row. In every series and step, left rows' left margin falls
        /// as length grows and right rows' left margin rises.
        /// </summary>
        public DefaultCable.cable Cable { get; set; }

        /// <summary>
        /// 轉軸影像
        /// </summary>
        public Thickness ImageLocation { get; set; }

        /// <summary>
        /// SeriesKey is declared elsewhere; only LSBD, LRDN and LRDN_FIT_PLUS appear in this table,
        /// so any other series value matches no row.
        /// </summary>
        public SeriesKey LightbarSeriesKey { get; set; }

        /// <summary>
        /// Matched as text, e.g. "L48". The codes present differ by series: LSBD has L44, L48 and
        /// L54, while LRDN and LRDN_FIT_PLUS have L42, L48, L54, L60, L66 and L72. So L48 and L54
        /// exist in all three series, L44 exists only for LSBD, and L42, L60, L66 and L72 exist
        /// only for the LRDN pair.
        /// </summary>
        public string LightbarLengthID { get; set; }



        /// <summary>
        /// Like the other CableExit properties, this is a plain auto-property, so setting it does
        /// not pass through SetProperty and raises no change notice from this class, unlike
        /// DefaultCable.Cable.
        /// </summary>
        public softwareStep SoftwareStep { get; set; }

    }


}
