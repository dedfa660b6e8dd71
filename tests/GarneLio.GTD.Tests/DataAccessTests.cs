/*
 * Tests the repository layer against the engine data XML files copied next to the test assembly.
 * The first test loads the shipped files through a RepositoryPool and follows the links between
 * repositories, from engine type to engine, cylinder, turbocharger and cooler selections and
 * performance data, checking ids, names and order. The second copies the files to a temporary
 * folder, deletes one and rewrites the checksum headers of two others. It then checks that each
 * damaged file empties only its own repository while the rest still load.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.DataAccessLayer;
using GarneLio.GTD.DataAccessLayer.DataProvider;
using GarneLio.GTD.DataAccessLayer.Repositories;
using Xunit;

namespace GarneLio.GTD.Tests
{
    [Collection("EngineData")]
    public class DataAccessTests
    {
        /// <summary>
        /// Specification filter for most lookups below; the second test uses only its first entry,
        /// Standard.
        /// </summary>
        private static readonly List<EngineSpecification> Specs = new List<EngineSpecification> { EngineSpecification.Standard, EngineSpecification.Tier2 };

        [Fact]
        public void ShippedEngineDataLoadsAndLinks()
        {
            var pool = new RepositoryPool();
            pool.LoadEngineDesignData();
            Assert.True(pool.RepositoriesSuccessfullyLoaded);

            // The type name is given in lower case and is still found, so this lookup ignores
            // case.
            Assert.Equal(2, pool.GetDataRepository<EngineTypeRepository>().GetEngineType("gl-62xg").Id);
            Assert.Equal(new[] { 20, 21 }, pool.GetDataRepository<EngineRepository>().GetEngines("GL-62XG").Select(e => e.Id));
            // Of the type's two engines, the Standard and Tier2 filter picks 20; with LowLoad and
            // Tier2, the restricted area further down belongs to 21.
            var engine = pool.GetDataRepository<EngineRepository>().GetEngine("GL-62XG", Specs);
            Assert.Equal(20, engine.Id);
            Assert.Equal("GL-62XG", engine.EngineType.Name);

            var cylinder = pool.GetDataRepository<EngineCylinderRepository>().GetEngineCylinder("GL-62XG", Specs, 6);
            Assert.Equal(206, cylinder.Id);
            var tcIds = pool.GetDataRepository<TurboChargerSelectionRepository>().GetTurboChargerSelectionItems(cylinder.TcSelectionId).Select(i => i.TurboChargerId);
            // The names come back in the order of the selection items, TX-75 before TX-65, not
            // sorted.
            Assert.Equal(new[] { "TX-75", "TX-65" }, tcIds.Select(id => pool.GetDataRepository<TurboChargerRepository>().GetTurboCharger(id).Name));
            var sacIds = pool.GetDataRepository<ScavengeAirCoolerSelectionRepository>().GetScavengeAirCoolerSelectionItems(cylinder.SacSelectionId).Select(i => i.ScavengeAirCoolerId);
            Assert.Equal(new[] { "SAC-B2", "SAC-B1" }, sacIds.Select(id => pool.GetDataRepository<ScavengeAirCoolerRepository>().GetScavengeAirCooler(id).Name));
            Assert.Equal(70, pool.GetDataRepository<AuxiliaryBlowerRepository>().GetAuxiliaryBlower("GL-62XG", Specs, 6).Power);

            var fields = pool.GetDataRepository<TurboChargerFieldRepository>().GetTurboChargerFields("GL-62XG1", Specs, 6);
            Assert.Equal(new[] { 4, 3 }, fields.Select(f => f.TurboChargerId));
            // Assert.Same requires every field to refer to the very cylinder object returned
            // above, not an equal copy.
            Assert.All(fields, f => Assert.Same(cylinder, f.EngineCylinder));

            // Lookups by engine type id and cylinder count return ids in ascending order.
            Assert.Equal(new[] { 3, 4 }, pool.GetDataRepository<TurboChargerRepository>().GetTurboChargersForEngineTypeAndCylinder(2, 6).Select(t => t.Id));
            Assert.Equal(new[] { 3, 4 }, pool.GetDataRepository<ScavengeAirCoolerRepository>().GetScavengingCoolersForEngineTypeAndCylinder(2, 6).Select(s => s.Id));
            Assert.Equal(5, pool.AllTurbochargers.Count());
            Assert.Equal(21, pool.GetDataRepository<RestrictedAreaRepository>().GetRestrictedAreas("GL-62XG", new List<EngineSpecification> { EngineSpecification.LowLoad, EngineSpecification.Tier2 }).Single().EngineId);

            var gas = new EngineModeItem { Name = EngineMode.Gas };
            var r1 = pool.GetDataRepository<R1PerformanceDataRepository>().GetR1PerformanceData("GL-62XG", Specs, gas);
            Assert.Equal(EngineMode.Gas, r1.Mode);
            Assert.Equal(100, r1.LoadPercentage);
            // This repository is built directly rather than taken from the pool, and it still
            // finds four rows for the gas mode.
            Assert.Equal(4, new FullLoadPerformanceRepository().GetPerformanceData("GL-62XG", Specs, FuelType.DualFuel1, gas).Count);

            // Cylinder lists are compared by number, not by digit: 16 cylinders match no turbine.
            Assert.Equal("ST-1", pool.GetDataRepository<SteamTurbineRepository>().GetSteamTurbines("GL-62XG", Specs, 6).Single().Name);
            Assert.Empty(pool.GetDataRepository<PowerTurbineRepository>().GetPowerTurbines("GL-62XG", Specs, 16));
        }

        [Fact]
        public void MissingOrTamperedFilesLeaveTheirRepositoriesEmpty()
        {
            var directory = Path.Combine(Path.GetTempPath(), "gtd_xml_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(directory);
            foreach (var file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XMLFiles")))
            {
                File.Copy(file, Path.Combine(directory, Path.GetFileName(file)));
            }

            File.Delete(Path.Combine(directory, "turbochargers.xml"));
            // Only element text is hashed: these turbine files hold none, so their checksum is that of "".
            WithChecksum("steamturbines.xml", new string('0', 64));
            WithChecksum("powerturbines.xml", "E3B0C44298FC1C149AFBF4C8996FB92427AE41E4649B934CA495991B7852B855");

            var pool = new RepositoryPool();
            pool.LoadEngineDesignData(directory);

            // The deleted turbocharger file marks the pool as not fully loaded, but the asserts
            // below show that the other files still load.
            Assert.False(pool.RepositoriesSuccessfullyLoaded);
            Assert.Empty(pool.AllTurbochargers);
            // The wrong checksum empties the steam turbine repository, while the power turbine
            // file with its matching header keeps both of its entries.
            Assert.Empty(pool.GetDataRepository<SteamTurbineRepository>().GetAll());
            Assert.Equal(2, pool.GetDataRepository<PowerTurbineRepository>().GetAll().Count());
            Assert.Equal(2, pool.GetDataRepository<EngineTypeRepository>().GetAll().Count());
            Assert.Equal(108, pool.GetDataRepository<EngineCylinderRepository>().GetEngineCylinder("GL-48X", Specs.Take(1).ToList(), 8).Id);
            // Resets the process-wide master XML path before the temporary folder is deleted.
            XmlLocationManager.SetMasterXmlPath(null);
            Directory.Delete(directory, true);

            void WithChecksum(string name, string checksum)
            {
                var path = Path.Combine(directory, name);
                // Skip(1) drops the file's existing first line, the checksum comment, which the
                // new header then replaces.
                var xml = File.ReadAllLines(path).Skip(1);
                File.WriteAllText(path, $"<!--SHA-256:{checksum}-->{Environment.NewLine}{string.Join(Environment.NewLine, xml)}");
            }
        }
    }
}
