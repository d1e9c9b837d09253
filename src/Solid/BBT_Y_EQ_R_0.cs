/*
 * Registers one draw method, keyed "BBT_Y_EQ_R_0", whose callback builds a solid from the numeric
 * parameters in d. It computes two closed five-point profiles, one in the plane x = EQW1 and one
 * at x = EQW1 - EQW2, and lofts between them. It then deletes the profiles and passes the solid to
 * ObjectTransform_Z with the north angle. After that it moves the solid from the origin to (x, y,
 * z), stores every entry of s and d as extended data, and colors it from s["color"].
 */
using Calveren.Plugin;
using System;
using System.Collections.Generic;
using System.Drawing;
using Point = Calveren.Plugin.Point;

namespace DrawMethod_BBT_Y_EQ_R_0
{
    public class DrawMethod_BBT_Y_EQ_R_0 : MainFormWithIterface.IDrawMethod
    {
        public (
            string[] methodTypes,
            Action<Dictionary<string, string>, Dictionary<string, double>, List<UInt64>> sendToAcad
            ) DrawMethod()
        {
            return (new string[] { "BBT_Y_EQ_R_0" }, (s, d, tempIds) =>
            {
                // Every d and s lookup uses the dictionary indexer, so any missing key throws
                // KeyNotFoundException before anything is drawn.
                double EQL = d["EQL"];
                double EQL3 = d["EQL1"];
                double BQL1 = d["BQL"];
                double EQH1 = d["EQH1"];
                double EQH2 = d["EQH2"];
                double EQH3 = d["EQH3"];
                double EQW1 = d["EQW1"];
                double EQW2 = d["EQW2"];
                // P is stored as a slope rather than an angle; for example, 45 degrees gives 1.
                double P = Math.Tan(d["P"] * Math.PI / 180);
                double W = d["W"];
                double a = d["a"] * Math.PI / 180;
                // D cancels out: CTL + EQH3 - D reduces to EQH3 - (EQW1 - W) / sin(a) * P.
                double D = 5;

                // For example, EQL = 10, EQL1 = 3 and BQL = 2 give BQL = 5.
                double BQL = EQL - EQL3 - BQL1;
                // At a = 90 degrees, sin(a) = 1, so BQL2 equals BQL1, and O_distance and EEL are
                // 0.
                double BQL2 = BQL1 / Math.Sin(a);
                double CTL = D - (EQW1 - W) / Math.Sin(a) * P;
                // Profile B is raised by a further EQW2 / sin(a) * P relative to profile A.
                double CTL1 = D - (EQW1 - W) / Math.Sin(a) * P + EQW2 / Math.Sin(a) * P;
                double O_distance = EQW1 * Math.Tan(Math.Abs(a - Math.PI / 2));
                double EEL = (EQW1 - EQW2) * Math.Tan(Math.Abs(a - Math.PI / 2));
                double x = d["x"];
                double y = d["y"];
                double z = d["z"];
                double northAngle = d["北偏角"];

                // 计算点位置
                var PA_lower_EA = new Point(EQW1, O_distance - BQL2 - EQL3 - BQL, CTL + EQH3 - D);
                var PA_upper_EA = new Point(EQW1, O_distance - BQL2, CTL + EQH3 - D);
                var PA_lower_BA = new Point(EQW1, O_distance - BQL2, CTL + EQH3 - D - EQH1 - EQH2);
                var PA_upper_BA = new Point(EQW1, O_distance - BQL2 - EQL3, CTL + EQH3 - D - EQH1 - EQH2);
                var PA_lower_CA = new Point(EQW1, O_distance - BQL2 - EQL3 - BQL, CTL + EQH3 - D - EQH1);
                var PB_lower_EB = new Point(EQW1 - EQW2, EEL - BQL2 - EQL3 - BQL, CTL1 + EQH3 - D);
                var PB_upper_EB = new Point(EQW1 - EQW2, EEL - BQL2, CTL1 + EQH3 - D);
                var PB_lower_BB = new Point(EQW1 - EQW2, EEL - BQL2, CTL1 + EQH3 - D - EQH1 - EQH2);
                var PB_upper_BB = new Point(EQW1 - EQW2, EEL - BQL2 - EQL3, CTL1 + EQH3 - D - EQH1 - EQH2);
                var PB_lower_CB = new Point(EQW1 - EQW2, EEL - BQL2 - EQL3 - BQL, CTL1 + EQH3 - D - EQH1);

                // Both arrays list corresponding vertices in the same order, five each.
                Point[] PA = new[] { PA_lower_EA, PA_upper_EA, PA_lower_BA, PA_upper_BA, PA_lower_CA };
                Point[] PB = new[] { PB_lower_EB, PB_upper_EB, PB_lower_BB, PB_upper_BB, PB_lower_CB };

                // 创建多义线
                ulong EA = CCreateObject.CreatePline(ref PA[0], PA.Length, true);
                ulong EB = CCreateObject.CreatePline(ref PB[0], PB.Length, true);
                ulong[] E = new ulong[] { EA, EB };

                ulong ES = CCreateObject.LoftSolid(ref E[0], E.Length);
                // Only the solid is kept, so the two profile polylines are deleted once the loft
                // exists.
                CCreateObject.ObjectDelete(EA);
                CCreateObject.ObjectDelete(EB);
                CCreateObject.ObjectTransform_Z(ES, northAngle);
                CCreateObject.ObjectMove(ES, new Point(), new Point(x, y, z));

                foreach (var item in s)
                {
                    Tools.AddXData(ES, item.Key, item.Value);
                }
                // The d values, including the raw degree angles, are stored as strings.
                foreach (var item in d)
                {
                    Tools.AddXData(ES, item.Key, item.Value.ToString());
                }

                var c = (Color)new System.Web.UI.WebControls.WebColorConverter().ConvertFromString(s["color"]);
                Tools.SetObjectColor(ES, c.R, c.G, c.B);
            });
        }
    }
}
