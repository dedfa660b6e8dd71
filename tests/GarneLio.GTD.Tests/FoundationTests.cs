/*
 * Checks small shared helpers one at a time, each test building its own input: unit conversion
 * from SI, an XML round trip of a ValueWithUnit, a point-in-polygon test, packing a tuning and
 * options into one int, building export file names, and refusing a licence that does not decrypt.
 * The file name generator and the permissions manager are used through their singleton Instance.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Windows;
using System.Xml.Serialization;
using GarneLio.GTD.BusinessLayer.Common;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.Common.Units;
using GarneLio.GTD.Tools;
using Xunit;

namespace GarneLio.GTD.Tests
{
    public class FoundationTests
    {
        [Fact]
        public void ValueIsShownInItsUnitFromSi()
        {
            // The value is given in SI (kelvin) and read in its unit: 298.15 K − 273.15 = 25 °C,
            // checked to 9 decimal places.
            Assert.Equal(25.0, new ValueWithUnit(298.15, UnitsOfMeasure.DegCelsius).ValueInUnit, 9);
            // GetValue converts from the first unit to the second: 25 rps × 60 = 1500 rpm.
            Assert.Equal(1500.0, 25.0.GetValue(UnitsOfMeasure.Rps, UnitsOfMeasure.Rpm), 9);
        }

        [Fact]
        public void ValueReadFromXmlTextStaysInSi()
        {
            var serializer = new XmlSerializer(typeof(ValueWithUnit));
            var writer = new StringWriter();
            // 400000 Pa is stored with Bar as its display unit, so it shows as 4 bar.
            serializer.Serialize(writer, new ValueWithUnit(400000, UnitsOfMeasure.Bar));

            var read = (ValueWithUnit)serializer.Deserialize(new StringReader(writer.ToString()));

            // The value read back must still be the SI 400000 Pa, not rescaled by its unit.
            Assert.Equal(400000, read.Value, 6);
            Assert.Equal(UnitsOfMeasure.Bar, read.Unit);
        }

        [Fact]
        public void PointInPolygonTellsInsideFromOutside()
        {
            // The corners are given in order round a 10 × 10 square; (5, 5) lies inside it and
            // (15, 5) lies to its right.
            var square = new List<Point> { new Point(0, 0), new Point(10, 0), new Point(10, 10), new Point(0, 10) };

            Assert.True(GtdMath.PointInPolygon(new Point(5, 5), square));
            Assert.False(GtdMath.PointInPolygon(new Point(15, 5), square));
        }

        [Fact]
        public void SpecificationSplitsIntoTuningAndOptions()
        {
            int specification = SpecificationHelper.GetSpecification("101", new[] { "1", "0", "1" });

            // The tuning "101" is 5 in the low 8 bits, and options "1", "0", "1" set bits 8 and 10
            // and leave bit 9 clear: 5 + 256 + 1024 = 1285.
            Assert.Equal(5 + (1 << 8) + (1 << 10), specification);
            // The tuning comes back as binary padded to 8 digits.
            Assert.Equal("00000101", SpecificationHelper.GetTuning(specification));
            Assert.Equal(new[] { "1", "0", "1" }, SpecificationHelper.GetOptions(specification));
        }

        [Fact]
        public void FileNameJoinsComponentsAndSpecifications()
        {
            var selection = new InputSelection { Engine = new Engine { Specification = new List<EngineSpecification> { EngineSpecification.Tier3, EngineSpecification.Derate } } };

            string name = GtdFileNameGenerator.Instance.GenerateFileName(new StringCollection { "comp", "Project1" }, selection);

            // The components and then the specification names are joined by underscores, with
            // Derate written as "Derate15", and the .xlsx extension is added.
            Assert.Equal("comp_Project1_Tier3_Derate15.xlsx", name);
        }

        [Fact]
        public void LicenceThatDoesNotDecryptIsRefused()
        {
            // An opaque string that is no licence of this program.
            const string licence = "q3N0cmF5LWJ5dGVzLW5vdC1hLWxpY2VuY2UtMDA5MQ==";

            Assert.False(UserPermissionsManager.Instance.ValidateLicense(licence));
            // The refused licence must also leave the singleton reporting that no licence is
            // available.
            Assert.False(UserPermissionsManager.Instance.IsLicenseAvailable);
        }
    }
}
