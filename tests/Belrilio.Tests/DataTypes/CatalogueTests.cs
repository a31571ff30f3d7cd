/*
 * Loads each XML catalogue the program ships through its static loader and checks one known entry
 * of each, then checks that the default moisture table's CalcMoisture returns, interpolates and
 * extrapolates its entries. The loaders fill static state (Items, FrequencyTable and the lookups),
 * so each check relies on the load call just before it having returned true. Paths come from
 * DataFiles.Path2, which walks up from the test binary's folder to the shipped data folder.
 */
using System.Globalization;
using System.Threading;
using Belrilio300.DataTypes;
using Xunit;

namespace Belrilio.Tests.DataTypes
{
    /// <summary>
    /// The catalogue files the program copies at start, read through their loaders.
    /// </summary>
    public class CatalogueTests
    {
        public CatalogueTests()
        {
            // Sets the invariant culture, so any culture-dependent parsing or formatting uses '.'
            // as the decimal separator whatever the machine's regional settings are; xUnit makes a
            // new instance for each fact, so this runs before every test.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        [Fact]
        public void EachCatalogueLoads()
        {
            Assert.True(TestLeads.LoadTestLeads(DataFiles.Path2("TestLeads.xml")));
            Assert.Equal(0.4, TestLeads.GetTestLead("Single red/blue 18m/60ft").Rlu);

            Assert.True(Coolants.LoadCoolants(DataFiles.Path2("Coolants.xml")));
            Assert.Equal("Mineral oil", Coolants.Default(Coolants.Items).Name);
            // The shipped file has exactly two coolants under this type key, so editing the
            // catalogue changes this count.
            Assert.Equal(2, Coolants.GetCoolantByType("twowindingtransformer").Length);

            Assert.True(Coolant1s.LoadCoolant1s(DataFiles.Path2("Coolant1s.xml")));
            Assert.Equal(2, Coolant1s.GetCoolant1ByType("Bushings").Length);

            Assert.True(MaterialRouter.LoadMaterials(DataFiles.Path2("Materials.xml")));
            Assert.Equal("Paper.mpf", MaterialRouter.Default(MaterialRouter.Items).FileName);

            Assert.True(Geometrics.LoadGeometrics(DataFiles.Path2("Geometrics.xml")));
            Assert.Equal(25, Geometrics.Items[0].DefaultX);

            Assert.True(MoistureTables.LoadMoistureTables(DataFiles.Path2("MoistureTables.xml")));
            Assert.Equal(new[] { 0.1, 1, 50 }, MoistureTables.FrequencyTable);
            Assert.Equal(5, MoistureTables.Default(MoistureTables.Items).Table.Count);

            // A missing file makes the loader return false instead of throwing.
            Assert.False(Geometrics.LoadGeometrics(DataFiles.Path2("Missing.xml")));
        }

        [Fact]
        public void MoistureFollowsTheLoadedTable()
        {
            // Loads again because the tables are static and fact order is not fixed, so this fact
            // must not depend on EachCatalogueLoads having run first.
            Assert.True(MoistureTables.LoadMoistureTables(DataFiles.Path2("MoistureTables.xml")));
            MoistureTable table = MoistureTables.Default(MoistureTables.Items);

            // An input equal to a table entry returns that entry's value: 5 gives 2. For 3.5,
            // log-log interpolation between (2, 1) and (5, 2) takes the fraction ln(3.5/2)/ln(5/2)
            // ≈ 0.611, which gives 1·2^0.611 ≈ 1.527.
            Assert.Equal(2, table.CalcMoisture(5), 9);
            // Between 2 % (1 % moisture) and 5 % (2 %) on log scales.
            Assert.Equal(1.5270427, table.CalcMoisture(3.5), 6);
            // Above the table the last entry and the second are extrapolated.
            Assert.Equal(5.9762597, table.CalcMoisture(50), 6);
        }
    }
}
