using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A queue of packets sent one at a time, in order, by a coroutine on its owner.
/// </summary>
public class PacketList
{
	private MonoBehaviour owner;
	private List<Packet> packets = new List<Packet>();
	private Packet currentPacket;
	private bool bSending;

	public PacketList(MonoBehaviour newOwner)
	{
		owner = newOwner;
	}

	/// <summary>
	/// Packets waiting plus the one being sent.
	/// </summary>
	public int Count
	{
		get { return packets.Count + (currentPacket != null ? 1 : 0); }
	}

	/// <summary>
	/// Queues a packet. A priority packet goes out next, ahead of the waiting ones.
	/// </summary>
	public void Add(Packet packet, bool bPriority)
	{
		if(packet == null)
			return;

		if(bPriority)
			packets.Insert(0, packet);
		else
			packets.Add(packet);

		if(!bSending)
		{
			bSending = true;
			owner.StartCoroutine(SendPackets());
		}
	}

	/// <summary>
	/// Drops every waiting packet and the one being sent; each is told through OnAbort.
	/// </summary>
	public void Clear()
	{
		List<Packet> dropped = new List<Packet>(packets);
		packets.Clear();

		if(currentPacket != null)
			dropped.Insert(0, currentPacket);

		for(int i = 0; i < dropped.Count; ++i)
		{
			dropped[i].Abort("Packet list cleared");
		}
	}

	public bool HasPacketOfType(Type packetType)
	{
		if(currentPacket != null && currentPacket.GetType() == packetType && !currentPacket.bAborted)
			return true;

		for(int i = 0; i < packets.Count; ++i)
		{
			if(packets[i].GetType() == packetType)
				return true;
		}

		return false;
	}

	private IEnumerator SendPackets()
	{
		while(packets.Count > 0)
		{
			currentPacket = packets[0];
			packets.RemoveAt(0);

			yield return owner.StartCoroutine(currentPacket.Send());

			currentPacket = null;
		}

		bSending = false;
	}
}
