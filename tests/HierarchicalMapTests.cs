/*
 * Tests the HierarchicalMap tree and the Math value reads: the client config loaded through
 * AutoUpdate, path lookups, typed attributes, a file round trip with escaping and type markers,
 * and the keys used by serialization.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using NUnit.Framework;
using RentaRel.Business;
using RentaRel.Utils;

namespace RentaRel.Tests
{
    [TestFixture]
    public class HierarchicalMapTests : ConfigTests
    {
        [Test]
        public void ClientConfigDataReadsTheFileBesideTheProgram()
        {
            Program.WriteConfig("1.2.3.4", "http://127.0.0.1:1/ServerConfig.xml", "abc");
            ClientConfigData config = new AutoUpdate().ClientConfigData;
            Assert.AreEqual("1.2.3.4", config.Version);
            Assert.AreEqual("http://127.0.0.1:1/ServerConfig.xml", config.CheckUpdateUrl);
            // Source is written as "abc" and read as "/?source=abc", the form MainForm appends to
            // its home URL.
            Assert.AreEqual("/?source=abc", config.Source);
        }

        [Test]
        public void PathLookupsFollowTheFirstMiddleNodeAndReturnAllLastOnes()
        {
            HierarchicalMap root = HierarchicalMap.CreateFromXml(
                "<r><a><b><c>1</c><c>2</c></b><b><c>3</c></b></a><a/></r>", typeof(HierarchicalMap));
            // In "a/b/c", only the first a and its first b are followed, so the c under the second
            // b (value 3) is left out and two nodes come back.
            HierarchicalMap[] cs = root.SelectNodes("a/b/c");
            Assert.AreEqual(2, cs.Length);
            Assert.AreEqual("2", cs[1].GetValueAsString());
            Assert.AreEqual(2, root.GetNodeList("a").Length);
            // A path that fails gives an empty array from SelectNodes but null from
            // SelectSingleNode, and an index past the children gives null from GetNode rather than
            // an exception.
            Assert.AreEqual(0, root.SelectNodes("x/b").Length);
            Assert.IsNull(root.SelectSingleNode("a/x"));
            Assert.IsNull(root.GetNode(5));
        }

        [Test]
        public void AttributesReadAndWriteTyped()
        {
            HierarchicalMap map = HierarchicalMap.CreateFromXml("<r n=\"42\" f=\"2.5\" b=\"True\" bad=\"x\"/>", typeof(HierarchicalMap));
            Assert.AreEqual(42, map.GetAttributeAsInt("n"));
            Assert.AreEqual(2.5, map.GetAttributeAsFloat("f"));
            Assert.IsTrue(map.GetAttributeAsBool("b"));
            // "x" does not parse as an int, so it reads as 0, the same as a missing attribute.
            Assert.AreEqual(0, map.GetAttributeAsInt("bad"));
            Assert.AreEqual("", map.GetAttributeAsString("none"));
            Assert.AreEqual(0, map.GetAttributeAsFloat("none"));
            Assert.IsFalse(map.GetAttributeAsBool("none"));

            map.SetAttribute("n", 7);
            Assert.AreEqual(7, map.GetAttributeAsInt("n"));
            // Setting an existing key changes its value in place: n stays the first of the four
            // attributes.
            Assert.AreEqual("n", map.GetAttributes()[0].Key);
            Assert.IsTrue(map.RemoveAttribute("n"));
            Assert.IsFalse(map.RemoveAttribute("n"));
            // Removing n leaves f, b and bad.
            Assert.AreEqual(3, map.GetAttributes().Length);
        }

        [Test]
        public void MathReadsTypedValuesAndParsesInvariantText()
        {
            Assert.AreEqual(5, RentaRel.Utils.Math.GetValueAsInt(5));
            Assert.AreEqual(-12, RentaRel.Utils.Math.GetValueAsInt("-12"));
            Assert.AreEqual(0, RentaRel.Utils.Math.GetValueAsInt(null));
            Assert.AreEqual(1.25, RentaRel.Utils.Math.GetValueAsDouble("1.25"));
            Assert.AreEqual(0, RentaRel.Utils.Math.GetValueAsDouble("1,2,x"));
            Assert.AreEqual(0.5, RentaRel.Utils.Math.GetValueAsFloat(0.5));
            Assert.IsTrue(RentaRel.Utils.Math.GetValueAsBool(true));
            // bool.TryParse takes only true or false, in any letter case, so "yes" reads as false.
            Assert.IsFalse(RentaRel.Utils.Math.GetValueAsBool("yes"));
            Assert.AreEqual("", RentaRel.Utils.Math.GetValueAsString(null));
            // Doubles become text with the invariant culture, so 1.5 is "1.5" whatever the
            // machine's culture.
            Assert.AreEqual("1.5", RentaRel.Utils.Math.GetValueAsString(1.5));
        }

        [Test]
        public void ATreeWrittenToAFileReadsBack()
        {
            DateTime when = new DateTime(2014, 3, 5, 6, 7, 8);
            HierarchicalMap root = new HierarchicalMap("root", "x & <y>");
            root.SetAttribute("q", "say \"hi\" & <bye>");
            // Characters such as U+0001 and U+001F are not allowed in XML 1.0, and the test
            // expects them to be dropped, leaving "abc".
            root.PutNode("ctl", "a\u0001b\u001fc");
            // A byte array is written as base64 text with an encoding="base64" attribute, and a
            // DateTime with dataType="DateTime"; both markers are read back below.
            root.PutNode("bin", new byte[] { 1, 2, 255 });
            root.PutNode("when", when);
            root.PutNode("lines", "one\ntwo");
            string file = Path.GetTempFileName();
            try
            {
                root.SaveToFile(file);
                HierarchicalMap back = HierarchicalMap.CreateHierarchicalMap(file);
                Assert.AreEqual("x & <y>", back.GetValueAsString());
                Assert.AreEqual("say \"hi\" & <bye>", back.GetAttributeAsString("q"));
                Assert.AreEqual("abc", back.GetNode("ctl").GetValueAsString());
                Assert.AreEqual(new byte[] { 1, 2, 255 }, back.GetNode("bin").FromBase64String());
                Assert.AreEqual("base64", back.GetNode("bin").GetAttributeAsString("encoding"));
                Assert.AreEqual("DateTime", back.GetNode("when").GetAttributeAsString("dataType"));
                Assert.AreEqual(when, DateTime.Parse(back.GetNode("when").GetValueAsString()));
                // The lone \n comes back as \r\n, so line breaks in values come back as CRLF after
                // this trip.
                Assert.AreEqual("one\r\ntwo", back.GetNode("lines").GetValueAsString());

                // Read back, the markers are ordinary attributes; setting the values again and
                // saving writes each marker once.
                back.GetNode("bin").SetValue(new byte[] { 3 });
                back.GetNode("when").SetValue(when);
                back.SaveToFile(file);
                back = HierarchicalMap.CreateHierarchicalMap(file);
                Assert.AreEqual(new byte[] { 3 }, back.GetNode("bin").FromBase64String());
                Assert.AreEqual("DateTime", back.GetNode("when").GetAttributeAsString("dataType"));
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// Mono's TreeNode never calls the virtual Serialize from its own GetObjectData, so a
        /// BinaryFormatter round trip skips HierarchicalMap's part here; this runs that part, the
        /// keys that Serialize writes and the serialization constructor reads, directly.
        /// </summary>
        [Test]
        public void SerializationKeepsNameValueAndAttributes()
        {
            HierarchicalMap root = new HierarchicalMap("root", "v");
            root.SetAttribute("k", "1");
            SerializationInfo info = new SerializationInfo(typeof(HierarchicalMap), new FormatterConverter());
            StreamingContext context = new StreamingContext(StreamingContextStates.All);
            BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
            // Serialize is not public, so it is found and called by reflection with a fresh
            // SerializationInfo.
            typeof(HierarchicalMap).GetMethod("Serialize", flags).Invoke(root, new object[] { info, context });
            // A formatter takes the attribute list that Serialize writes.
            new BinaryFormatter().Serialize(new MemoryStream(), info.GetValue(typeof(HierarchicalMap).FullName + "_attributes", typeof(ArrayList)));
            // The serialization constructor is not public either; it rebuilds name, value and
            // attributes from the same info.
            HierarchicalMap back = (HierarchicalMap)typeof(HierarchicalMap).GetConstructor(flags, null,
                new Type[] { typeof(SerializationInfo), typeof(StreamingContext) }, null).Invoke(new object[] { info, context });
            Assert.AreEqual("root", back.Name);
            Assert.AreEqual("v", back.GetValue());
            Assert.AreEqual("1", back.GetAttributeAsString("k"));
        }
    }
}
