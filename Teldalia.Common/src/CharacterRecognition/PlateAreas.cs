/*
 * A serializable list of PlateArea entries with no members of its own.
 */
using System;
using System.Collections.Generic;

namespace Teldalia.Common.CharacterRecognition
{
    [Serializable]
    public class PlateAreas: List<PlateArea>
    {
    }
}
