// Stand-in for the CAD's plug-in API: it draws nothing and prints one line a call, with the id that it made or acted on.
using System;

namespace Calveren.Plugin
{
    public struct Point
    {
        public double X, Y, Z;

        public Point(double x, double y, double z)
        {
            X = x; Y = y; Z = z;
        }

        public override string ToString() => $"({X}, {Y}, {Z})";
    }

    public static class CCreateObject
    {
        static ulong lastId;

        internal static void Print(string call, ulong id, params object[] args) => Console.WriteLine($"{call} {id} {string.Join(" ", args)}".TrimEnd());

        public static unsafe ulong CreatePline(ref Point first, int count, bool closed)
        {
            var points = new object[count + 1];
            fixed (Point* p = &first)
                for (int i = 0; i < count; i++) points[i] = p[i];
            points[count] = "closed=" + closed;
            Print("CreatePline", ++lastId, points);
            return lastId;
        }

        public static unsafe ulong LoftSolid(ref ulong first, int count)
        {
            var ids = new object[count];
            fixed (ulong* p = &first)
                for (int i = 0; i < count; i++) ids[i] = p[i];
            Print("LoftSolid", ++lastId, ids);
            return lastId;
        }

        public static void ObjectDelete(ulong id) => Print("ObjectDelete", id);

        public static void ObjectTransform_Z(ulong id, double angle) => Print("ObjectTransform_Z", id, angle);

        public static void ObjectMove(ulong id, Point from, Point to) => Print("ObjectMove", id, from, to);
    }

    public static class Tools
    {
        public static void AddXData(ulong id, string name, string value) => CCreateObject.Print("AddXData", id, name + "=" + value);

        public static void SetObjectColor(ulong id, byte r, byte g, byte b) => CCreateObject.Print("SetObjectColor", id, r, g, b);
    }
}
