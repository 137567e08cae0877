/*
 * Defines the serialized shapes exchanged through DataContractSerializer: a Container carries one
 * Message, Document and Person, any of which may be null, and a Person carries a list of changed
 * Profile entries. LogInfo records a named, timed event stamped at construction, and DeltaAction
 * and ModifyAction serialize as fixed text values. The Order values fix element order on the wire,
 * so renaming a member or renumbering an Order changes the format that existing readers expect.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Zalsadex.Platform.Channels.Extensions;
using Zalsadex.Framework.Interfaces.Enumerations;
using Zalsadex.Platform.Channels.Entities;

namespace Zalsadex.Platform.Framework.CloudApi
{
    /// <summary>
    /// One entry in Person.ChangedProfiles. Order runs 1 to 25 without gaps, so a new member should
    /// take Order 26 to keep existing element positions.
    /// </summary>
    [DataContract]
    public class Profile
    {
        [DataMember(Order = 1)]
        public string FriendlyRowKey { get; set; }

        [DataMember(Order = 2)]
        public long SourceChannelId { get; set; }

        [DataMember(Order = 3)]
        public long TargetChannelId { get; set; }

        [DataMember(Order = 4)]
        public string Url { get; set; }

        [DataMember(Order = 5)]
        public string SourceAddress { get; set; }

        [DataMember(Order = 6)]
        public string ScreenName { get; set; }

        [DataMember(Order = 7)]
        public string Address { get; set; }

        [DataMember(Order = 8)]
        public string Location { get; set; }

        [DataMember(Order = 9)]
        public string GeoLocation { get; set; }

        [DataMember(Order = 10)]
        public string CompanyName { get; set; }

        [DataMember(Order = 11)]
        public string Title { get; set; }

        [DataMember(Order = 12)]
        public string Street { get; set; }

        [DataMember(Order = 13)]
        public string HouseNumber { get; set; }

        [DataMember(Order = 14)]
        public string ZipCode { get; set; }

        [DataMember(Order = 15)]
        public string City { get; set; }

        [DataMember(Order = 16)]
        public string State { get; set; }

        [DataMember(Order = 17)]
        public string Country { get; set; }

        [DataMember(Order = 18)]
        public string CountryCode { get; set; }

        [DataMember(Order = 19)]
        public string PhoneNr { get; set; }

        [DataMember(Order = 20)]
        public string MobileNr { get; set; }

        [DataMember(Order = 21)]
        public string FaxNr { get; set; }

        [DataMember(Order = 22)]
        public string AvatarSmall { get; set; }

        [DataMember(Order = 23)]
        public string AvatarNormal { get; set; }

        [DataMember(Order = 24)]
        public string AvatarLarge { get; set; }

        /// <summary>
        /// Being a non-nullable bool that is not marked required, a payload that omits it
        /// deserializes to false rather than failing.
        /// </summary>
        [DataMember(Order = 25)]
        public bool IsSoft { get; set; }

    }

    [DataContract]
    public class LogInfo
    {
        [DataMember(Order = 1)]
        public string EventName { get; set; }

        /// <summary>
        /// The two-argument constructor stores this value as given, with no unit or range applied.
        /// </summary>
        [DataMember(Order = 2)]
        public double Time { get; set; }

        [DataMember(Order = 3)]
        public string Segment { get; set; }

        /// <summary>
        /// Holds whatever GetUnixTime returns for DateTime.Now, which is local clock time rather
        /// than UtcNow.
        /// </summary>
        [DataMember(Order = 4)]
        public long DateCreated { get; set; }

        /// <summary>
        /// Sets EventName, Time and the creation stamp, and leaves Segment null for the caller to
        /// fill.
        /// </summary>
        public LogInfo(string eventName, double time)
        {
            this.EventName = eventName;
            this.Time = time;
            this.DateCreated = DateTime.Now.GetUnixTime();
        }

        /// <summary>
        /// DataContractSerializer does not run constructors when it reads, so deserialized
        /// instances take DateCreated only from the payload. Code that uses this constructor gets 0
        /// until it sets the value.
        /// </summary>
        public LogInfo() { }
    }

    [DataContract]
    public class Container
    {
        /// <summary>
        /// EmitDefaultValue = true is the serializer default, so a null Message is still written as
        /// an explicit nil element rather than omitted.
        /// </summary>
        [DataMember(EmitDefaultValue = true, Order = 1)]
        public Message Message { get; set; }

        /// <summary>
        /// Document and Person are public fields, not properties. DataContractSerializer handles
        /// both the same way, so converting them to properties keeps the wire format as long as the
        /// member names and Order values stay unchanged.
        /// </summary>
        [DataMember(EmitDefaultValue = true, Order = 2)]
        public Document Document;

        [DataMember(EmitDefaultValue = true, Order = 3)]
        public Person Person;

    }

    [DataContract]
    public class Person
    {
        [DataMember(Order = 1)]
        public string FriendlyRowKey { get; set; }

        [DataMember(Order = 2)]
        public long SourceChannelId { get; set; }

        [DataMember(Order = 3)]
        public long TargetChannelId { get; set; }

        [DataMember(Order = 4)]
        public string Name { get; set; }

        [DataMember(Order = 5)]
        public string Firstname { get; set; }

        [DataMember(Order = 6)]
        public string LastName { get; set; }

        /// <summary>
        /// Non-nullable, so an unset birth date is sent as DateTime.MinValue rather than left out.
        /// </summary>
        [DataMember(Order = 7)]
        public DateTime DateOfBirth { get; set; }

        [DataMember(Order = 8)]
        public string Locale { get; set; }

        [DataMember(Order = 9)]
        public string Gender { get; set; }

        [DataMember(Order = 10)]
        public string TimeZone { get; set; }

        [DataMember(Order = 11)]
        public bool IsSoft { get; set; }

        /// <summary>
        /// Stays null unless assigned, and is then written as nil; readers must handle both null
        /// and an empty list.
        /// </summary>
        [DataMember(Order = 12)]
        public List<Profile> ChangedProfiles { get; set; }

    }

    [DataContract]
    public class Message
    {
        [DataMember(Order = 1)]
        public string FriendlyRowKey { get; set; }

        [DataMember(Order = 2)]
        public string To { get; set; }

        [DataMember(Order = 3)]
        public string MessageId { get; set; }

        [DataMember(Order = 4)]
        public string MessageNumber { get; set; }

        [DataMember(Order = 5)]
        public string InReplyTo { get; set; }
 
        [DataMember(Order = 6)]
        public long SourceChannelId { get; set; }

        /// <summary>
        /// This is a string here, while Profile, Person and Document hold TargetChannelId as long,
        /// so values moved between these types need conversion.
        /// </summary>
        [DataMember(Order = 7)]
        public string TargetChannelId { get; set; }

        [DataMember(Order = 8)]
        public string Context { get; set; }

        [DataMember(Order = 9)]
        public string BodyText { get; set; }

        [DataMember(Order = 10)]
        public string BodyHtml { get; set; }

        [DataMember(Order = 11)]
        public string BodyPreview { get; set; }

        [DataMember(Order = 12)]
        public string From { get; set; }

        [DataMember(Order = 13)]
        public string ReturnTo { get; set; }

        [DataMember(Order = 14)]
        public string CC { get; set; }

        [DataMember(Order = 15)]
        public string BCC { get; set; }

        [DataMember(Order = 16)]
        public int MessageFolder { get; set; }

        [DataMember(Order = 17)]
        public EntityStates MessageState { get; set; }

        [DataMember(Order = 18)]
        public ProcessingHints ProcessingHints { get; set; }

        /// <summary>
        /// Nullable here, unlike Document.DateReceived, so a message without a receive time can be
        /// sent without a placeholder date.
        /// </summary>
        [DataMember(Order = 19)]
        public DateTime? DateReceived { get; set; }

        [DataMember(Order = 20)]
        public DateTime? DateSent { get; set; }
    }

    [DataContract]
    public class Document
    {
        [DataMember(Order = 1)]
        public string FriendlyRowKey { get; set; }

        [DataMember(Order = 2)]
        public string DocumentId { get; set; }

        [DataMember(Order = 3)]
        public string Filename { get; set; }

        [DataMember(Order = 4)]
        public long SourceChannelId { get; set; }

        [DataMember(Order = 5)]
        public long TargetChannelId { get; set; }

        [DataMember(Order = 6)]
        public string DocumentLocation { get; set; }

        [DataMember(Order = 7)]
        public ContentType ContentType { get; set; }

        [DataMember(Order = 8)]
        public int DocumentFolder { get; set; }

        [DataMember(Order = 9)]
        public EntityStates DocumentState { get; set; }

        [DataMember(Order = 10)]
        public ProcessingHints ProcessingHints { get; set; }

        /// <summary>
        /// Non-nullable, so an unset value goes out as DateTime.MinValue.
        /// </summary>
        [DataMember(Order = 11)]
        public DateTime DateReceived { get; set; }

        [DataMember(Order = 12)]
        public DateTime DateSent { get; set; }
    }

    /// <summary>
    /// For an enum marked [DataContract], the serializer writes only members that carry EnumMember,
    /// so a new member without the attribute cannot be serialized. Each Value equals its member
    /// name, and a member can be renamed without changing the wire text if its Value is kept.
    /// </summary>
    [DataContract]
    public enum DeltaAction
    {
        [EnumMember(Value = "Add")]
        Add,
        [EnumMember(Value = "Delete")]
        Delete,
        [EnumMember(Value = "Modify")]
        Modify,
        [EnumMember(Value = "Append")]
        Append
    }

    /// <summary>
    /// Follows the same EnumMember rule as DeltaAction. The Delete here is a separate member of a
    /// separate type from DeltaAction.Delete, although both serialize as the same text.
    /// </summary>
    [DataContract]
    public enum ModifyAction
    {
        [EnumMember(Value = "MarkRead")]
        MarkRead,
        [EnumMember(Value = "MarkUnread")]
        MarkUnread,
        [EnumMember(Value = "Star")]
        Star,
        [EnumMember(Value = "Unstar")]
        Unstar,
        [EnumMember(Value = "Label")]
        Label,
        [EnumMember(Value = "Unlabel")]
        Unlabel,
        [EnumMember(Value = "Delete")]
        Delete,
        [EnumMember(Value = "StopSharing")]
        StopSharing,
        [EnumMember(Value = "ShareProtected")]
        ShareProtected,
        [EnumMember(Value = "SharePublic")]
        SharePublic
    }

}
