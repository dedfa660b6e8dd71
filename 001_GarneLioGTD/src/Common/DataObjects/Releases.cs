/*
 * Serializable list of ReleaseInformation entries that adds no members of its own.
 */
using System;
using System.Collections.Generic;

namespace GarneLio.GTD.Common.DataObjects
{
    [Serializable]
    public class Releases : List<ReleaseInformation>
    {
    }
}
