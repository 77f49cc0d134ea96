/*
 * Geographic helpers for latitude/longitude points. They measure a path as the sum of great-circle
 * distances between consecutive points, and build the smallest axis-aligned rectangle around a
 * point set and its export bounding box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Exchange.Export;

namespace Database.Helper
{
    public static class DbGeo
    {
        public static double Distance(List<ExVector> coordinates)
        {
            var result = 0.0;
            // Starting at 1 pairs each point with its predecessor, so an empty or single-point
            // list gives 0.
            for (var i = 1; i < coordinates.Count; i++)
            {
                var dis = Distance(coordinates[i - 1], coordinates[i]);
                // Rounding can push the cosine just past 1 for identical or very close points,
                // which makes Acos return NaN. Such a leg is skipped so it cannot spoil the total.
                if(double.IsNaN(dis))
                    continue;
                result += dis;
            }
            return result;
        }

        public static double Distance(ExVector v1, ExVector v2)
        {
            double theta = v1.Lon - v2.Lon;
            double dist = Math.Sin(Deg2Rad(v1.Lat)) * Math.Sin(Deg2Rad(v2.Lat)) + Math.Cos(Deg2Rad(v1.Lat)) * Math.Cos(Deg2Rad(v2.Lat)) * Math.Cos(Deg2Rad(theta));
            dist = Math.Acos(dist);
            dist = Rad2Deg(dist);
            // The central angle in degrees times 60 arc minutes gives nautical miles. Multiplying
            // by 1.1515 gives statute miles, and by 1.609344 kilometres, so one degree of latitude
            // comes out near 111.19 km.
            dist = dist * 60 * 1.1515;
            dist = dist * 1.609344;

            return dist;
        }

        private static double Rad2Deg(double rad)
        {
            return (rad / Math.PI) * 180.0;
        }

        private static double Deg2Rad(double deg)
        {
            return (deg * Math.PI) / 180.0;
        }
        
        public static ExBoundingBox GetBoundingBox(TblRectangle dbRectangle)
        {
            if(dbRectangle == null)
                return null;
            return new ExBoundingBox
            {
                LeftTop = dbRectangle.LeftTop,
                RightBotton = dbRectangle.RightBotton
            };
        }

        public static TblRectangle GetRechtangelBox(List<ExVector> coordinates)
        {
            if(coordinates == null || coordinates.Count==0)
                return null;
            var minLat = coordinates.Min(e => e.Lat);
            var minLon = coordinates.Min(e => e.Lon);
            var maxLat = coordinates.Max(e => e.Lat);
            var maxLon = coordinates.Max(e => e.Lon);
            // For example, points (lat 10, lon 5) and (lat 20, lon 8) give LeftTop at lon 5, lat
            // 20 and RightBotton at lon 8, lat 10.
            return new TblRectangle()
            {
                LeftTop = new ExVector
                {
                    Lon = minLon,
                    Lat = maxLat
                },
                RightBotton = new ExVector
                {
                    Lon = maxLon,
                    Lat = minLat
                }
            };
        }

    }
}
