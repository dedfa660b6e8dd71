using System;
using System.Collections.Generic;
using System.Linq;

using GarneLio.GTD.Common;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.BusinessLayer.Computation
{
    /// <summary>
    /// Contains the performance curves of one engine operation mode.
    /// </summary>
    public class PerformanceDataCurves : ICloneable
    {

        #region Member variables

        /// <summary>
        /// Starts as MissingMode; Clone copies the value as it is.
        /// </summary>
        private EngineMode iMode = EngineMode.MissingMode;

        /// <summary>
        /// Every curve list starts empty rather than null, so a fresh instance can be enumerated
        /// and cloned without null checks.
        /// </summary>
        private List<CurvePoint> iBsfc = new List<CurvePoint>();
        private List<CurvePoint> iBsfcp = new List<CurvePoint>();
        private List<CurvePoint> iBsac = new List<CurvePoint>();
        private List<CurvePoint> iTeat = new List<CurvePoint>();
        private List<CurvePoint> iTebt = new List<CurvePoint>();
        private List<CurvePoint> iPaac = new List<CurvePoint>();
        private List<CurvePoint> iPebt = new List<CurvePoint>();
        private List<CurvePoint> iByp = new List<CurvePoint>();
        private List<CurvePoint> iUrea = new List<CurvePoint>();
        #endregion

        #region Properties

        /// <summary>
        /// Operation Mode Curve like MP, NR or ME.
        /// </summary>
        public EngineMode Mode
        {
            get
            {
                return this.iMode;
            }
            set
            {
                this.iMode = value;
            }
        }

        /// <summary>
        /// Brake Specific fuel consumption curve.
        /// </summary>
        public List<CurvePoint> Bsfc
        {
            get
            {
                return this.iBsfc;
            }
            set
            {
                // The setters keep the given list itself, not a copy, so later changes made by the
                // caller show up here. A null list is accepted, but it makes Clone throw
                // ArgumentNullException from Select.
                this.iBsfc = value;
            }
        }

        /// <summary>
        /// Brake Specific pilot fuel consumption curve.
        /// </summary>
        public List<CurvePoint> Bsfcp
        {
            get
            {
                return this.iBsfcp;
            }
            set
            {
                this.iBsfcp = value;
            }
        }

        /// <summary>
        /// Brake Specific air consumption curve.
        /// </summary>
        public List<CurvePoint> Bsac
        {
            get
            {
                return this.iBsac;
            }
            set
            {
                this.iBsac = value;
            }
        }

        /// <summary>
        /// Turbocharger inlet water temperature curve.
        /// </summary>
        public List<CurvePoint> Teat
        {
            get
            {
                return this.iTeat;
            }
            set
            {
                this.iTeat = value;
            }
        }

        /// <summary>
        /// Turbo Charger Exhaust outlet Temperature (after) curve.
        /// </summary>
        public List<CurvePoint> Tebt
        {
            get
            {
                return this.iTebt;
            }
            set
            {
                this.iTebt = value;
            }
        }

        /// <summary>
        /// Charge Air Receiver Pressure curve.
        /// (Scavenge pressure)
        /// </summary>
        public List<CurvePoint> Paac
        {
            get
            {
                return this.iPaac;
            }
            set
            {
                this.iPaac = value;
            }
        }

        /// <summary>
        /// Exhaust Pressure (after Tc) curve.
        /// </summary>
        public List<CurvePoint> Pebt
        {
            get
            {
                return this.iPebt;
            }
            set
            {
                this.iPebt = value;
            }
        }

        /// <summary>
        /// Bypass air flow curve.
        /// </summary>
        public List<CurvePoint> Byp
        {
            get
            {
                return this.iByp;
            }
            set
            {
                this.iByp = value;
            }
        }

        /// <summary>
        /// Urea flow curve.
        /// </summary>
        public List<CurvePoint> Urea
        {
            get
            {
                return this.iUrea;
            }
            set
            {
                this.iUrea = value;
            }
        }

        #endregion
        #region ICloneable Members

        /// <summary>
        /// Each curve is rebuilt as a new list of new CurvePoint objects made from the originals.
        /// Adding, removing or replacing points in the clone therefore leaves this instance
        /// unchanged. A curve field added later must also be listed here, or the clone keeps that
        /// field's default.
        /// </summary>
        public object Clone()
        {
            PerformanceDataCurves newObj = new PerformanceDataCurves
            {
                Mode = this.iMode,
                Bsfc = this.iBsfc.Select(item => new CurvePoint(item)).ToList(),
                Bsfcp = this.iBsfcp.Select(item => new CurvePoint(item)).ToList(),
                Bsac = this.iBsac.Select(item => new CurvePoint(item)).ToList(),
                Teat = this.iTeat.Select(item => new CurvePoint(item)).ToList(),
                Tebt = this.iTebt.Select(item => new CurvePoint(item)).ToList(),
                Paac = this.iPaac.Select(item => new CurvePoint(item)).ToList(),
                Pebt = this.iPebt.Select(item => new CurvePoint(item)).ToList(),
                Byp = this.iByp.Select(item => new CurvePoint(item)).ToList(),
                Urea = this.iUrea.Select(item => new CurvePoint(item)).ToList()
            };

            return newObj;
        }
        #endregion
    }
}
