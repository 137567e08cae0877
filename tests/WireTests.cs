/*
 * xUnit tests that pin down the DataContractSerializer XML form of the CloudApi types and the
 * GetUnixTime extension. Each test pairs Write and Read through an in-memory StringWriter or
 * StringReader, so it checks what survives a full text round trip. The cases cover full and unset
 * Container members, null versus empty lists, LogInfo time stamping, missing elements, enum text
 * on the wire and the numeric codes of LabelType.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;
using Xunit;
using Zalsadex.Framework.Interfaces.Enumerations;
using Zalsadex.Platform.Channels.Extensions;
using Zalsadex.Platform.Framework.CloudApi;

namespace Zalsadex.Tests
{
    public class WireTests
    {
        /// <summary>
        /// XML namespace that the hand-written LogInfo document in
        /// LogInfoWithoutDateCreatedReadsZero must carry for the serializer to match its elements.
        /// </summary>
        private const string Namespace = "http://schemas.datacontract.org/2004/07/Zalsadex.Platform.Framework.CloudApi";

        private static string Write<T>(T value)
        {
            var text = new StringWriter();
            // No writer settings here, unlike the example program, so output is unindented and
            // keeps the XML declaration.
            using (var writer = XmlWriter.Create(text))
            {
                new DataContractSerializer(typeof(T)).WriteObject(writer, value);
            }
            return text.ToString();
        }

        private static T Read<T>(string xml)
        {
            using (var reader = XmlReader.Create(new StringReader(xml)))
            {
                return (T)new DataContractSerializer(typeof(T)).ReadObject(reader);
            }
        }

        [Fact]
        public void ContainerRoundTripsItsMessageDocumentAndPerson()
        {
            // The 1234567 extra ticks give a 0.1234567 s fraction, so equality shows full tick
            // precision and the UTC kind survive.
            var sent = new DateTime(2026, 3, 4, 5, 6, 7, DateTimeKind.Utc).AddTicks(1234567);
            var container = new Container
            {
                Message = new Message { From = "ann@example.org", BodyText = "Lunch?", TargetChannelId = "channel-7", DateSent = sent },
                Document = new Document { Filename = "plan.pdf", TargetChannelId = 7, DateReceived = sent },
                Person = new Person
                {
                    Name = "Bob",
                    ChangedProfiles = new List<Profile> { new Profile { ScreenName = "bob" }, new Profile { City = "Oslo", IsSoft = true } }
                }
            };

            var read = Read<Container>(Write(container));

            Assert.Equal("ann@example.org", read.Message.From);
            Assert.Equal("Lunch?", read.Message.BodyText);
            Assert.Equal("channel-7", read.Message.TargetChannelId);
            Assert.Equal(sent, read.Message.DateSent);
            // DateReceived is never set on the Message, so it must read back null.
            Assert.Null(read.Message.DateReceived);
            Assert.Equal("plan.pdf", read.Document.Filename);
            Assert.Equal(7, read.Document.TargetChannelId);
            Assert.Equal(sent, read.Document.DateReceived);
            Assert.Equal("Bob", read.Person.Name);
            // Count and indexes check that list length and order are kept.
            Assert.Equal(2, read.Person.ChangedProfiles.Count);
            Assert.Equal("bob", read.Person.ChangedProfiles[0].ScreenName);
            Assert.Equal("Oslo", read.Person.ChangedProfiles[1].City);
            Assert.True(read.Person.ChangedProfiles[1].IsSoft);
        }

        [Fact]
        public void ContainerWritesUnsetMembersAsNilAndReadsThemBackNull()
        {
            string xml = Write(new Container { Message = new Message { BodyText = "Hi" } });

            // Unset reference members are written as nil elements rather than left out.
            Assert.Contains("<Document i:nil=\"true\" />", xml);
            Assert.Contains("<Person i:nil=\"true\" />", xml);
            var read = Read<Container>(xml);
            Assert.Equal("Hi", read.Message.BodyText);
            Assert.Null(read.Document);
            Assert.Null(read.Person);
        }

        [Fact]
        public void ChangedProfilesKeepsNullAndEmptyApart()
        {
            // A list never set reads back null, while an empty list reads back empty.
            Assert.Null(Read<Person>(Write(new Person())).ChangedProfiles);
            Assert.Empty(Read<Person>(Write(new Person { ChangedProfiles = new List<Profile>() })).ChangedProfiles);
        }

        [Fact]
        public void LogInfoIsStampedWithTheCurrentUnixTimeAndRoundTrips()
        {
            // The seconds taken before and after construction bracket DateCreated, even if a
            // second boundary is crossed.
            long before = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            var log = new LogInfo("sync", 1.5);
            long after = DateTimeOffset.UtcNow.ToUnixTimeSeconds();

            Assert.InRange(log.DateCreated, before, after);
            Assert.Null(log.Segment);
            var read = Read<LogInfo>(Write(log));
            Assert.Equal("sync", read.EventName);
            // 1.5 is exact in binary, so plain equality holds.
            Assert.Equal(1.5, read.Time);
            Assert.Null(read.Segment);
            Assert.Equal(log.DateCreated, read.DateCreated);
        }

        [Fact]
        public void GetUnixTimeCountsUtcSecondsForUtcAndLocalValues()
        {
            var instant = new DateTime(2001, 1, 1, 0, 0, 0, DateTimeKind.Utc);

            // 2001-01-01 is 31 years after 1970 with 8 leap days: 11323 days × 86400 = 978307200.
            Assert.Equal(978307200, instant.GetUnixTime());
            // The local value converts back to UTC, so the count is the same in any machine time
            // zone.
            Assert.Equal(978307200, instant.ToLocalTime().GetUnixTime());
        }

        [Fact]
        public void LogInfoWithoutDateCreatedReadsZero()
        {
            // The document has no DateCreated element, so the field keeps its default of 0.
            var read = Read<LogInfo>("<LogInfo xmlns=\"" + Namespace + "\"><EventName>sync</EventName><Time>1.5</Time></LogInfo>");

            Assert.Equal("sync", read.EventName);
            Assert.Equal(0, read.DateCreated);
        }

        [Fact]
        public void ActionsGoOnTheWireAsTheirText()
        {
            // Enum values are written as their member names.
            string delta = Write(DeltaAction.Append);
            string modify = Write(ModifyAction.ShareProtected);

            Assert.Contains(">Append</", delta);
            Assert.Contains(">ShareProtected</", modify);
            Assert.Equal(DeltaAction.Append, Read<DeltaAction>(delta));
            Assert.Equal(ModifyAction.ShareProtected, Read<ModifyAction>(modify));
            // A name that is not a member fails with SerializationException.
            Assert.Throws<SerializationException>(() => Read<DeltaAction>(delta.Replace(">Append</", ">Archive</")));
        }

        [Fact]
        public void LabelTypeCodesFitAShort()
        {
            // LabelType is backed by short, with codes 1, 2, 3 and 100.
            Assert.Equal(typeof(short), Enum.GetUnderlyingType(typeof(LabelType)));
            Assert.Equal(1, (short)LabelType.Todo);
            Assert.Equal(2, (short)LabelType.WaitingFor);
            Assert.Equal(3, (short)LabelType.Someday);
            Assert.Equal(100, (short)LabelType.Custom);
        }
    }
}
