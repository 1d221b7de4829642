/*
 * Round-trips protobuf messages through one shared ProtocolSeralizer: ToBytes writes an object
 * into a memory stream and FromBytes reads it back as a requested type. The tests check four
 * things. An ApcData envelope carries another message's bytes, and defaults survive the trip.
 * Nested lists and points come back intact. Every ProtoContract type in the netData namespace is
 * registered and survives an empty round trip, and a type without a key is refused.
 */
using System;
using System.IO;
using System.Linq;
using netData;
using ProtoBuf;
using Xunit;

public class ProtocolTests
{
    /// <summary>
    /// A single serializer instance is shared by every test here; the helpers use it rather than
    /// building their own.
    /// </summary>
    static readonly ProtocolSeralizer m_Seralizer = new ProtocolSeralizer();

    static byte[] ToBytes(object obj)
    {
        MemoryStream stream = new MemoryStream();
        m_Seralizer.Serialize(stream, obj);
        return stream.ToArray();
    }

    static T FromBytes<T>(byte[] bytes)
    {
        // The second argument is passed as null, so the type to build comes only from T.
        return (T)m_Seralizer.Deserialize(new MemoryStream(bytes), null, typeof(T));
    }

    [Fact]
    public void EnvelopeCarriesCharInitDataWithItsDefaults()
    {
        CharInitData sent = new CharInitData();
        sent.uid = "u1";
        sent.name = "snake";
        sent.dan = 3;
        sent.displayRegion = false;
        ApcData envelope = new ApcData();
        envelope.functionName = "cbEnterGame";
        // The body is serialized on its own and nested as raw bytes, so reading it back takes two
        // FromBytes calls, the envelope first.
        envelope.bytes = ToBytes(sent);

        ApcData got = FromBytes<ApcData>(ToBytes(envelope));
        CharInitData body = FromBytes<CharInitData>(got.bytes);

        Assert.Equal("cbEnterGame", got.functionName);
        // isSucc is never set above, so this checks that ApcData's default value survives
        // serialization.
        Assert.True(got.isSucc);
        Assert.Equal("u1", body.uid);
        Assert.Equal("snake", body.name);
        Assert.Equal(3, body.dan);
        Assert.False(body.displayRegion);

        // A fresh CharInitData must come back with dan 1 and displayRegion true, while the message
        // above sent 3 and false, so both default and non-default values are checked.
        CharInitData plain = FromBytes<CharInitData>(ToBytes(new CharInitData()));
        Assert.Equal(1, plain.dan);
        Assert.True(plain.displayRegion);
    }

    [Fact]
    public void NestedListsRoundTrip()
    {
        SnakeMoveData move = new SnakeMoveData();
        move.id = 7;
        move.headPoint = new MapPointData();
        move.headPoint.x = 12;
        move.headPoint.y = -5;
        move.eatFoods.Add(4);
        SnakesMoveData sent = new SnakesMoveData();
        sent.serialId = 9;
        sent.list.Add(move);
        sent.removeFoods.Add(4);

        SnakesMoveData got = FromBytes<SnakesMoveData>(ToBytes(sent));

        Assert.Equal(9, got.serialId);
        Assert.Equal(7, got.list.Single().id);
        Assert.Equal(12, got.list[0].headPoint.x);
        Assert.Equal(-5, got.list[0].headPoint.y);
        Assert.Equal(4, got.list[0].eatFoods.Single());
        Assert.Equal(4, got.removeFoods.Single());
    }

    [Fact]
    public void EveryMessageTypeHasAKeyAndRoundTrips()
    {
        Type[] types = typeof(ApcData).Assembly.GetTypes()
            .Where(t => t.Namespace == "netData" && t.IsDefined(typeof(ProtoContractAttribute), false)).ToArray();

        // The count is fixed, so adding or removing a ProtoContract class in netData fails here
        // until this number changes.
        Assert.Equal(109, types.Length);
        foreach (Type type in types)
        {
            Assert.True(m_Seralizer.IsDefined(type), type.Name);
            // Each type is built through its parameterless constructor, so every message type
            // needs one for this test.
            object got = m_Seralizer.Deserialize(new MemoryStream(ToBytes(Activator.CreateInstance(type))), null, type);
            Assert.IsType(type, got);
        }
    }

    [Fact]
    public void TypeWithoutKeyIsRefused()
    {
        Assert.False(m_Seralizer.IsDefined(typeof(ProtocolTests)));
        // Even an empty stream is refused with InvalidOperationException when the type has no key.
        Assert.Throws<InvalidOperationException>(() => m_Seralizer.Deserialize(new MemoryStream(new byte[0]), null, typeof(ProtocolTests)));
    }
}
