/*
 * Groups five optional tank values under one element, with the description text inherited from
 * TextProp written as a "Text" attribute. Each value is nullable, so a tank that is not set is
 * simply left out of the XML. The XML element names come from the short property names, not from
 * the longer field names.
 */
#nullable enable
using System.Xml.Serialization;
using GarneLio.GTD.BusinessLayer.Common.ResultModels.SimpleEntities;
using GarneLio.GTD.Common.DataObjects;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels
{
    public class TankSystem : TextProp
    {
        /// <summary>
        /// The long field name is only the backing store, and serialization uses the property name
        /// Fwet.
        /// </summary>
        ValueWithUnitWithText? fuelOilStorageAndTransferTank;
        
        public ValueWithUnitWithText? Fwet
        {
            get => fuelOilStorageAndTransferTank;
            set => fuelOilStorageAndTransferTank = value;
        }

        ValueWithUnitWithText? fuelOilSettlingTankEngineRoomAnnex;

        public ValueWithUnitWithText? Mlodt
        {
            get => fuelOilSettlingTankEngineRoomAnnex;
            set => fuelOilSettlingTankEngineRoomAnnex = value;
        }

        ValueWithUnitWithText? fuelOilServiceTankEngineRoom;

        /// <summary>
        /// Los is backed by fuelOilServiceTankEngineRoom, so any rename must keep the property name
        /// to keep the same XML element.
        /// </summary>
        public ValueWithUnitWithText? Los
        {
            get => fuelOilServiceTankEngineRoom;
            set => fuelOilServiceTankEngineRoom = value;
        }

        ValueWithUnitWithText? fuelOilOverflowTank;

        public ValueWithUnitWithText? Fos
        {
            get => fuelOilOverflowTank;
            set => fuelOilOverflowTank = value;
        }

        ValueWithUnitWithText? fuelOilDrainTankEngineRoom;

        public ValueWithUnitWithText? Foe
        {
            get => fuelOilDrainTankEngineRoom;
            set => fuelOilDrainTankEngineRoom = value;
        }
    }
}
