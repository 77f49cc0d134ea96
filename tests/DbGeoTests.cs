/*
 * Checks the geographic helpers of DbGeo: the route length in kilometres, the north-up rectangle
 * spanned by a set of points, and the bounding box taken over from a stored rectangle, including
 * the empty and null inputs.
 */
using System.Collections.Generic;
using Database;
using Database.Helper;
using Exchange.Export;
using Xunit;

namespace Database.Tests
{
    public class DbGeoTests
    {
        private static ExVector Point(double lat, double lon)
        {
            return new ExVector { Lat = lat, Lon = lon };
        }

        [Fact]
        public void Distance_SumsTheRouteInKilometres()
        {
            // One degree of arc is 60 nautical miles of 1.1515 miles of 1.609344 km.
            var degree = 60 * 1.1515 * 1.609344;
            // The repeated point adds a zero-length leg, so the two remaining one-degree legs, one
            // along the equator and one along a meridian, give exactly 2 × degree.
            var route = new List<ExVector> { Point(0, 0), Point(0, 1), Point(0, 1), Point(1, 1) };

            // The last argument compares to six decimal places, which allows for rounding in the
            // trigonometry.
            Assert.Equal(2 * degree, DbGeo.Distance(route), 6);
            // A single point has no leg, so the sum stays at zero.
            Assert.Equal(0, DbGeo.Distance(new List<ExVector> { Point(47.5, 8.7) }));
        }

        [Fact]
        public void GetRechtangelBox_SpansThePointsWithNorthUp()
        {
            // The top-left corner takes the largest latitude (47.4) and the smallest longitude
            // (8.5), and the bottom-right corner takes the smallest latitude (46.9) and the
            // largest longitude (8.9).
            var box = DbGeo.GetRechtangelBox(new List<ExVector> { Point(47.1, 8.9), Point(47.4, 8.5), Point(46.9, 8.6) });

            Assert.Equal(47.4, box.LeftTop.Lat);
            Assert.Equal(8.5, box.LeftTop.Lon);
            Assert.Equal(46.9, box.RightBotton.Lat);
            Assert.Equal(8.9, box.RightBotton.Lon);
            // With no points there is no box, and the result is null rather than an exception.
            Assert.Null(DbGeo.GetRechtangelBox(new List<ExVector>()));
        }

        [Fact]
        public void GetBoundingBox_KeepsTheRectanglesCorners()
        {
            var rectangle = new TblRectangle { LeftTop = Point(2, 1), RightBotton = Point(1, 2) };

            var box = DbGeo.GetBoundingBox(rectangle);

            // Assert.Same checks that the box holds the rectangle's own corner objects.
            Assert.Same(rectangle.LeftTop, box.LeftTop);
            Assert.Same(rectangle.RightBotton, box.RightBotton);
            Assert.Null(DbGeo.GetBoundingBox(null));
        }
    }
}
