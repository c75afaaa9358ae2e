/*
 * Checks which bore cTUBEGeo.Get_Di picks for each surface flag, and one FromInt2ExtSurface value.
 */
using Xunit;

namespace clTubes.Tests
{
    public class cTUBEGeoTests
    {
        [Theory]
        [InlineData((int)cTUBEGeo.TUBEFlag.eS_TIP, 1, 0.0095)]
        [InlineData((int)cTUBEGeo.TUBEFlag.eS_BASE, 1, 0.01)]
        [InlineData((int)cTUBEGeo.TUBEFlag.eS_AREA, 1, 0.00983333)]
        [InlineData((int)cTUBEGeo.TUBEFlag.eS_AREA, 0, 0.0095)] // SurfaceFlag 0: Dtip whatever the surface
        [InlineData(7, 1, 0)]                                    // unknown surface
        public void Get_Di(int iWhat, double SurfaceFlag, double dblExpected)
        {
            // The area flag gives a value between Dtip and Dbase, but SurfaceFlag 0 overrides it
            // with Dtip; an unknown flag yields 0.
            Assert.Equal(dblExpected, cTUBEGeo.Get_Di(iWhat, SurfaceFlag, 0.0095, 0.01), 1e-8);
        }

        [Fact]
        public void FromInt2ExtSurface()
        {
            Assert.Equal(1.5f, cTUBEGeo.FromInt2ExtSurface(2.0f, 0.03f, 0.04f), 1e-6f);
        }
    }
}
