/*
 * Adds no members; only gives BasePoint the TurboChargerFieldPoint XML root.
 */
using System;
using System.Xml.Serialization;
using GarneLio.GTD.Common.Interfaces;

namespace GarneLio.GTD.Common.DataObjects
{
	[Serializable]
	[XmlRoot(ElementName = "TurboChargerFieldPoint")]
	public class TurboChargerFieldPoint : BasePoint { }
}
