/*
 * Checks that a VFO survives a BinaryFormatter round trip by comparing each private instance field
 * of the original and the restored object. It does this for one fully populated VFO and one
 * default-constructed VFO.
 */
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using Xunit;
using VALLALIA;

namespace VALLALIA.Tests
{
    public class VFOTests
    {
        [Fact]
        public void StoredAndRestoredByField()
        {
            VFO set = new VFO { Frequency = "438.00625", SignalGroup = 2, OffsetFreq = "05.0000", OffsetDir = 1, Step = 6,
                BandWide = 1, StrRxCts = "67.0", StrTxCts = "88.5", Scram = 1, TxPower = 2, Fhss = 1 };
            foreach (VFO vfo in new[] { set, new VFO() })
            {
                BinaryFormatter formatter = new BinaryFormatter();
                MemoryStream stream = new MemoryStream();
                formatter.Serialize(stream, vfo);
                stream.Position = 0;
                object restored = formatter.Deserialize(stream);
                // Reflection compares every field without naming them. These flags return only
                // fields declared on VFO itself, not private fields of base classes.
                foreach (FieldInfo field in typeof(VFO).GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
                    Assert.Equal(field.GetValue(vfo), field.GetValue(restored));
            }
        }
    }
}
