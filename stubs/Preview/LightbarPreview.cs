// Stand-in for the light bar preview renderer (a native engine outside this project). It draws
// nothing: it keeps, privately, the configuration, wires and head patterns the wire screen hands
// it, so the preview calls run; nothing reads that state back.
using System.Collections.Generic;

namespace LightbarSetting.Preview
{
    public static class LightbarPreview
    {
        /// <summary>
        /// Head count of the previewed bar.
        /// </summary>
        private static int LightCount { get; set; }

        /// <summary>
        /// Per wire slot: TA pattern, bar pattern, priority, TA count, dim, trigger.
        /// </summary>
        private static Dictionary<int, int[]> Wires { get; } = new Dictionary<int, int[]>();

        /// <summary>
        /// The virtual wire's X and Y slots (1-based, 0 when not set).
        /// </summary>
        private static int[] VirtualWire { get; set; } = new int[2];

        /// <summary>
        /// Per wire slot and head index: status, flash pattern, phase, delay, TA data, colour.
        /// </summary>
        private static Dictionary<(int Wire, int Index), int[]> Heads { get; } = new Dictionary<(int, int), int[]>();

        public static void SetConfig(int lightCount)
        {
            LightCount = lightCount;
        }

        public static void SetWire(int wire, int taPattern, int barPattern, int priority, int taNum, int dim, int trigger)
        {
            Wires[wire] = new[] { taPattern, barPattern, priority, taNum, dim, trigger };
        }

        public static void SetVRWire(int x, int y)
        {
            VirtualWire = new[] { x, y };
        }

        public static void SetLHPatten(int wire, int index, int lhStatus, int flashPattern, int phase, int delay, int taData, int color)
        {
            Heads[(wire, index)] = new[] { lhStatus, flashPattern, phase, delay, taData, color };
        }

        public static void ReSet()
        {
            LightCount = 0;
            Wires.Clear();
            VirtualWire = new int[2];
            Heads.Clear();
        }
    }
}
