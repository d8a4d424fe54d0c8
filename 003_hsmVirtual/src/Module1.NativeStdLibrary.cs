/*
 * Provides the low-level helpers for a regex pattern builder and for the growable native arrays it
 * uses. Groups and loop entries take 16 bytes each, records 24, unsigned ints 4 and chars 1. Node
 * helpers either pass a node kind to hkz, or build a fixed-size class or string node and pass it
 * to hky. Array helpers read an object's first eight bytes as the base address of its elements and
 * index by a fixed stride. They allocate by one rule: 4096 bytes or more go to fdl, smaller
 * nonzero sizes to @new, and zero gives null, with each count checked before it is multiplied into
 * bytes.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Security;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

internal partial class Module1
{
	/// <summary>
	/// Calls hkz with the end kind first, then ignores its result and returns the builder's first
	/// eight bytes, read as the root node pointer.
	/// </summary>
	internal unsafe static std._Root_node* EndPattern(std.vt* self)
	{
		hkz(self, std._Node_type._N_end);
		return (std._Root_node*)*(long*)self;
	}

	/// <summary>
	/// Returns its argument unchanged; many Forward, Pass and Unfancy helpers below follow this
	/// pattern, so callers can chain them without moving any pointer.
	/// </summary>
	internal unsafe static std.vt* ForwardBuilder(std.vt* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Dereferences the pointer-to-pointer and returns the char pointer stored there; several Load
	/// and Get helpers below read the same way.
	/// </summary>
	internal unsafe static sbyte* GetCharPointer(sbyte** _Val)
	{
		return (sbyte*)*(long*)_Val;
	}

	/// <summary>
	/// Nothing is read from other and self comes back as is, the same as CopyUIntAllocator and
	/// CopyGroupAllocator.
	/// </summary>
	internal unsafe static std.vd* ConstructAllocatorFrom(std.vd* self, std.vm* other)
	{
		return self;
	}

	internal unsafe static void DestroyGroupRange(std.vh._Grp_t* _First, std.vh._Grp_t* _Last, std.vo* _Al)
	{
	}

	internal unsafe static void DestroyLoopRange(std._Loop_vals_t* _First, std._Loop_vals_t* _Last, std.vp* _Al)
	{
	}

	internal unsafe static std.vu* ForwardStateValue(std.vu* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Treats the first eight bytes as a buffer address and calls hfi only when it is nonzero, so
	/// an object that never received a buffer releases nothing.
	/// </summary>
	internal unsafe static void ReleaseStateBuffer(std.vv* self)
	{
		ulong buffer = (ulong)(*(long*)self);
		if (buffer != 0ul)
		{
			hfi(buffer);
		}
	}

	/// <summary>
	/// Indexes a 16-byte-stride array whose base sits in self's first eight bytes; _Pos 3 gives
	/// base + 48. There is no bounds check, so _Pos must be below the element count.
	/// </summary>
	internal unsafe static std.vh._Grp_t* GroupAt(std.vk* self, ulong _Pos)
	{
		return (std.vh._Grp_t*)((long)(_Pos * 16ul) + *(long*)self);
	}

	internal unsafe static std.vo* GetGroupAllocator(std.vo* self)
	{
		return self;
	}

	internal unsafe static void OrphanLoopRange(std.vl* self, std._Loop_vals_t* first, std._Loop_vals_t* last)
	{
	}

	/// <summary>
	/// The tag only selects this overload; hlk fills _Count entries at _Dest and supplies the
	/// returned pointer, with self reinterpreted as the loop allocator.
	/// </summary>
	internal unsafe static std._Loop_vals_t* ValueInitLoopValues(std.vl* self, std._Loop_vals_t* _Dest, ulong _Count, std._Value_init_tag tag)
	{
		return hlk(_Dest, _Count, (std.vp*)self);
	}

	internal unsafe static std.vp* GetLoopAllocator(std.vp* self)
	{
		return self;
	}

	/// <summary>
	/// 4611686018427387903 is 2^62 - 1, the largest count whose 4-byte size fits in a ulong. hjy is
	/// called for anything larger before hjz receives the capacity, matching the limit
	/// AllocateUInts checks.
	/// </summary>
	internal unsafe static void ReserveUInts(std.vb* self, ulong _Newcapacity)
	{
		if (_Newcapacity > 4611686018427387903ul)
		{
			hjy();
		}
		hjz(self, _Newcapacity);
	}

	internal unsafe static uint* FillUInts(std.vb* self, uint* _Dest, ulong _Count, uint* _Val)
	{
		return hll(_Dest, _Count, _Val, (std.vd*)self);
	}

	internal unsafe static std.vd* GetUIntAllocator(std.vd* self)
	{
		return self;
	}

	internal unsafe static uint* GetUIntBufferData(std.vw* self)
	{
		return (uint*)*(long*)self;
	}

	/// <summary>
	/// Uses a 24-byte stride from the base in self's first eight bytes; _Pos 2 gives base + 48. As
	/// with GroupAt, _Pos is not range-checked.
	/// </summary>
	internal unsafe static std.vy* RecordAt(std.wb* self, ulong _Pos)
	{
		return (std.vy*)((long)(_Pos * 24ul) + *(long*)self);
	}

	/// <summary>
	/// Moves the iterator by _Off through hkm, viewed as the base iterator type, and returns the
	/// same pointer so calls can be chained.
	/// </summary>
	internal unsafe static std.uj* AdvanceBitIterator(std.uj* self, long _Off)
	{
		hkm((std.ui*)self, _Off);
		return self;
	}

	/// <summary>
	/// Reads the vector's first eight bytes as the uint data pointer, the same read
	/// GetUIntBufferData does on its own type.
	/// </summary>
	internal unsafe static uint* GetUIntVectorData(std.vb* self)
	{
		return (uint*)*(long*)self;
	}

	internal unsafe static uint* AllocateUInts(std.vd* self, ulong _Count)
	{
		// Checking before the multiply keeps _Count * 4 from wrapping; for example 2^62 would give
		// 2^64, which wraps to zero.
		if (_Count > 4611686018427387903ul)
		{
			ezq();
		}
		ulong bytes = _Count * 4ul;
		void* memory;
		// 1024 uints are exactly 4096 bytes and take the fdl path, 1023 uints (4092 bytes) go to
		// @new, and a zero count returns null without allocating.
		if (bytes >= 4096ul)
		{
			memory = fdl(bytes);
		}
		else if (bytes != 0ul)
		{
			memory = @new(bytes);
		}
		else
		{
			memory = null;
		}
		return (uint*)memory;
	}

	internal unsafe static void VerifyBitIteratorPair(std.ui* self, std.ui* _Right)
	{
	}

	internal unsafe static void ResizeUInts(std.vb* self, ulong _Newsize, uint* _Val)
	{
		hlu(self, _Newsize, _Val);
	}

	/// <summary>
	/// Returns the node that hkz gives back for the group kind, unlike AddBol and the other Add
	/// helpers, which discard it.
	/// </summary>
	internal unsafe static std._Node_base* BeginGroup(std.vt* self)
	{
		return hkz(self, std._Node_type._N_group);
	}

	internal unsafe static hsmVirtual.comObjects.PKCS11_attribute* ForwardAttribute(hsmVirtual.comObjects.PKCS11_attribute* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// The allocator is not consulted; fxd alone builds the attribute at _Ptr from source.
	/// </summary>
	internal unsafe static void ConstructAttribute(std.pg* allocator, hsmVirtual.comObjects.PKCS11_attribute* _Ptr, hsmVirtual.comObjects.PKCS11_attribute* source)
	{
		fxd(_Ptr, source);
	}

	internal unsafe static uint* LoadUIntPointer(uint** _Val)
	{
		return (uint*)*(long*)_Val;
	}

	internal unsafe static uint* ForwardUIntPointer(uint* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.vd* ForwardUIntAllocator(std.vd* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// The two bit iterators go to hoe by value, while the fill value goes by address.
	/// </summary>
	internal unsafe static void FillBits(std.uj _First, std.uj _Last, bool* _Val)
	{
		hoe(_First, _Last, _Val);
	}

	internal unsafe static std.uj* UnwrapBitIterator(std.uj* _It)
	{
		return _It;
	}

	internal unsafe static std.uj* PassBitIterator(std.uj* _It, long _Off)
	{
		return _It;
	}

	internal unsafe static uint* UnfancyUIntPointer(uint* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static void DisposeStateList(std.wc* self)
	{
	}

	internal unsafe static void DisposeNodeList(std.wd* self)
	{
	}

	internal unsafe static void OrphanGroupRange(std.vk* self, std.vh._Grp_t* first, std.vh._Grp_t* last)
	{
	}

	/// <summary>
	/// The tag only picks this overload; hoj initializes _Count groups at _Dest, with self viewed
	/// as the group allocator.
	/// </summary>
	internal unsafe static std.vh._Grp_t* ValueInitGroups(std.vk* self, std.vh._Grp_t* _Dest, ulong _Count, std._Value_init_tag tag)
	{
		return hoj(_Dest, _Count, (std.vo*)self);
	}

	internal unsafe static void OrphanRecordRange(std.wb* self, std.vy* first, std.vy* last)
	{
	}

	internal unsafe static void DestroyRecordElements(std.wb* self, std.vy* _First, std.vy* _Last)
	{
	}

	internal unsafe static std.vy* ValueInitRecords(std.wb* self, std.vy* _Dest, ulong _Count, std._Value_init_tag tag)
	{
		return hom(_Dest, _Count, (std.wf*)self);
	}

	/// <summary>
	/// hos carries [_First, _Last) over to _Dest; the overload below that also takes a std.de tag
	/// does exactly the same.
	/// </summary>
	internal unsafe static void TransferLoopValues(std.vl* self, std._Loop_vals_t* _First, std._Loop_vals_t* _Last, std._Loop_vals_t* _Dest)
	{
		hos(_First, _Last, _Dest, (std.vp*)self);
	}

	internal unsafe static std._Loop_vals_t* LoopValuesAt(std.vl* self, ulong _Pos)
	{
		return (std._Loop_vals_t*)((long)(_Pos * 16ul) + *(long*)self);
	}

	/// <summary>
	/// 1152921504606846975 is 2^60 - 1, the largest count whose 16-byte size fits in 64 bits. It
	/// matches the bound AllocateLoopValues checks, so a size kept within this maximum never
	/// reaches ezq.
	/// </summary>
	internal unsafe static ulong MaxLoopValues(std.vl* self)
	{
		return 1152921504606846975ul;
	}

	internal unsafe static std._Loop_vals_t* AllocateLoopValues(std.vp* self, ulong _Count)
	{
		// Tested before multiplying, so _Count * 16 cannot wrap past 2^64.
		if (_Count > 1152921504606846975ul)
		{
			ezq();
		}
		ulong bytes = _Count * 16ul;
		void* memory;
		// 256 entries come to exactly 4096 bytes and go to fdl, 255 entries (4080 bytes) go to
		// @new, and zero yields null.
		if (bytes >= 4096ul)
		{
			memory = fdl(bytes);
		}
		else if (bytes != 0ul)
		{
			memory = @new(bytes);
		}
		else
		{
			memory = null;
		}
		return (std._Loop_vals_t*)memory;
	}

	/// <summary>
	/// Returns self reinterpreted, which treats the record allocator as living at the object's own
	/// address; the other AllocatorOf and FromPair helpers do the same for their types.
	/// </summary>
	internal unsafe static std.wf* GetRecordAllocator(std.wb* self)
	{
		return (std.wf*)self;
	}

	internal unsafe static std.vp* LoopAllocatorOf(std.vl* self)
	{
		return (std.vp*)self;
	}

	internal unsafe static void TransferLoopValues(std.vl* self, std._Loop_vals_t* _First, std._Loop_vals_t* _Last, std._Loop_vals_t* _Dest, std.de tag)
	{
		hos(_First, _Last, _Dest, (std.vp*)self);
	}

	internal unsafe static ulong MaxLoopValues(std.vp* allocator)
	{
		return 1152921504606846975ul;
	}

	internal unsafe static std.vo* GroupAllocatorOf(std.vk* self)
	{
		return (std.vo*)self;
	}

	internal unsafe static std.wf* GetPairRecordAllocator(std.wh* self)
	{
		return (std.wf*)self;
	}

	internal unsafe static std.vp* LoopAllocatorFromPair(std.vr* self)
	{
		return (std.vp*)self;
	}

	internal unsafe static std.vo* GroupAllocatorFromPair(std.vq* self)
	{
		return (std.vo*)self;
	}

	internal unsafe static std.vd* CopyUIntAllocator(std.vd* self, std.vd* _Al)
	{
		return self;
	}

	/// <summary>
	/// Each of these four Add helpers passes one fixed node kind to hkz and discards what it
	/// returns.
	/// </summary>
	internal unsafe static void AddBol(std.vt* self)
	{
		hkz(self, std._Node_type._N_bol);
	}

	internal unsafe static void AddEol(std.vt* self)
	{
		hkz(self, std._Node_type._N_eol);
	}

	internal unsafe static void AddWordBound(std.vt* self)
	{
		hkz(self, std._Node_type._N_wbound);
	}

	internal unsafe static void AddDot(std.vt* self)
	{
		hkz(self, std._Node_type._N_dot);
	}

	internal unsafe static uint* ToUIntAddress(uint* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static void VerifyBitRange(std.uj* _First, std.uj* _Last)
	{
	}

	internal unsafe static std.vk* ForwardGroupVector(std.vk* _Val)
	{
		return _Val;
	}

	internal unsafe static void DestroyRecordRange(std.vy* _First, std.vy* _Last, std.wf* _Al)
	{
	}

	/// <summary>
	/// Byte size of _Count groups after the 2^60 - 1 check; 5 groups give 80. ezq is called first
	/// for any count above that limit.
	/// </summary>
	internal static ulong GroupBytes(ulong _Count)
	{
		if (_Count > 1152921504606846975ul)
		{
			ezq();
		}
		return _Count * 16ul;
	}

	internal unsafe static std.uz* ForwardTableValue(std.uz* _Val)
	{
		return _Val;
	}

	internal unsafe static void SwapGroupAllocators(std.vo* _Left, std.vo* _Right)
	{
	}

	/// <summary>
	/// A default forward_iterator_tag is created only to choose the hsm overload; the range itself
	/// is passed through unchanged, as in AssignUInts.
	/// </summary>
	internal unsafe static void AssignGroups(std.vk* self, std.vh._Grp_t* _First, std.vh._Grp_t* _Last)
	{
		std.forward_iterator_tag forwardIteratorTag = default;
		hsm(self, _First, _Last, forwardIteratorTag);
	}

	internal unsafe static std.vh._Grp_t* UnwrapGroupIterator(std.vh._Grp_t** _It)
	{
		return (std.vh._Grp_t*)*(long*)_It;
	}

	internal unsafe static std._Loop_vals_t* UnwrapLoopIterator(std._Loop_vals_t** _It)
	{
		return (std._Loop_vals_t*)*(long*)_It;
	}

	internal unsafe static std.vb* ForwardUIntVector(std.vb* _Val)
	{
		return _Val;
	}

	internal unsafe static void SwapUIntAllocators(std.vd* _Left, std.vd* _Right)
	{
	}

	internal unsafe static void AssignUInts(std.vb* self, uint* _First, uint* _Last)
	{
		std.forward_iterator_tag forwardIteratorTag = default;
		hss(self, _First, _Last, forwardIteratorTag);
	}

	internal unsafe static uint* UnwrapUIntIterator(uint** _It)
	{
		return (uint*)*(long*)_It;
	}

	internal unsafe static uint* CopyUInts(std.vb* self, uint* _First, uint* _Last, uint* _Dest)
	{
		return hsu(_First, _Last, _Dest, (std.vd*)self);
	}

	internal unsafe static void DestroyHolder(std.wi* self)
	{
	}

	internal unsafe static void DestroyOwner(std.wj* self)
	{
	}

	/// <summary>
	/// Stores the traits pointer in the object's first eight bytes; EqualCharsIgnoreCase reads it
	/// back from there on every comparison. InitCollateCompare and InitTraitsHolder store their
	/// pointer the same way.
	/// </summary>
	internal unsafe static std.ul* InitCaseCompare(std.ul* self, std.uq* _Tr)
	{
		*(long*)self = (long)_Tr;
		return self;
	}

	internal unsafe static std.uk* InitCollateCompare(std.uk* self, std.uq* _Tr)
	{
		*(long*)self = (long)_Tr;
		return self;
	}

	internal unsafe static void TransferGroups(std.vk* self, std.vh._Grp_t* _First, std.vh._Grp_t* _Last, std.vh._Grp_t* _Dest)
	{
		hsz(_First, _Last, _Dest, (std.vo*)self);
	}

	internal unsafe static ulong MaxGroups(std.vk* self)
	{
		return 1152921504606846975ul;
	}

	/// <summary>
	/// Uses the same size rule and 2^60 - 1 limit as AllocateLoopValues, since groups are also 16
	/// bytes.
	/// </summary>
	internal unsafe static std.vh._Grp_t* AllocateGroups(std.vo* self, ulong _Count)
	{
		if (_Count > 1152921504606846975ul)
		{
			ezq();
		}
		ulong bytes = _Count * 16ul;
		void* memory;
		if (bytes >= 4096ul)
		{
			memory = fdl(bytes);
		}
		else if (bytes != 0ul)
		{
			memory = @new(bytes);
		}
		else
		{
			memory = null;
		}
		return (std.vh._Grp_t*)memory;
	}

	internal unsafe static void TransferRecords(std.wb* self, std.vy* _First, std.vy* _Last, std.vy* _Dest)
	{
		htb(_First, _Last, _Dest, (std.wf*)self);
	}

	/// <summary>
	/// 768614336404564650 is the floor of (2^64 - 1) / 24, the largest record count whose 24-byte
	/// size fits in a ulong. AllocateRecords and RecordBytes check the same value.
	/// </summary>
	internal unsafe static ulong MaxRecords(std.wb* self)
	{
		return 768614336404564650ul;
	}

	internal unsafe static std.vy* AllocateRecords(std.wf* self, ulong _Count)
	{
		if (_Count > 768614336404564650ul)
		{
			ezq();
		}
		// 171 records come to 4104 bytes and take fdl, while 170 records (4080 bytes) stay under
		// the threshold and use @new.
		ulong bytes = _Count * 24ul;
		void* memory;
		if (bytes >= 4096ul)
		{
			memory = fdl(bytes);
		}
		else if (bytes != 0ul)
		{
			memory = @new(bytes);
		}
		else
		{
			memory = null;
		}
		return (std.vy*)memory;
	}

	internal unsafe static void TransferUInts(std.vb* self, uint* _First, uint* _Last, uint* _Dest)
	{
		htd(_First, _Last, _Dest, (std.vd*)self);
	}

	/// <summary>
	/// Same pattern as ReleaseStateBuffer, but a nonzero address is passed to hgm.
	/// </summary>
	internal unsafe static void ReleaseNodeBuffer(std.wl* self)
	{
		ulong buffer = (ulong)(*(long*)self);
		if (buffer != 0ul)
		{
			hgm(buffer);
		}
	}

	internal unsafe static void TransferGroups(std.vk* self, std.vh._Grp_t* _First, std.vh._Grp_t* _Last, std.vh._Grp_t* _Dest, std.de tag)
	{
		hsz(_First, _Last, _Dest, (std.vo*)self);
	}

	internal unsafe static std.vo* CopyGroupAllocator(std.vo* self, std.vo* _Al)
	{
		return self;
	}

	internal unsafe static ulong MaxGroups(std.vo* allocator)
	{
		return 1152921504606846975ul;
	}

	internal unsafe static std.wf* RecordAllocatorOf(std.wb* self)
	{
		return (std.wf*)self;
	}

	internal unsafe static void TransferRecords(std.wb* self, std.vy* _First, std.vy* _Last, std.vy* _Dest, std.de tag)
	{
		htb(_First, _Last, _Dest, (std.wf*)self);
	}

	internal unsafe static ulong MaxRecords(std.wf* allocator)
	{
		return 768614336404564650ul;
	}

	internal unsafe static void TransferUInts(std.vb* self, uint* _First, uint* _Last, uint* _Dest, std.de tag)
	{
		htd(_First, _Last, _Dest, (std.vd*)self);
	}

	internal unsafe static std.lb* GetTraitsPointer(std.uw* self)
	{
		return (std.lb*)*(long*)self;
	}

	internal unsafe static std.wf* PairRecordAllocatorOf(std.wh* self)
	{
		return (std.wf*)self;
	}

	/// <summary>
	/// The U1 marshaling makes the result a one-byte bool for native callers; it is true when htq's
	/// result differs from the int.MaxValue it was given.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ReadDecimalDigits(std.uy* self)
	{
		return (byte)((htq(self, 10, int.MaxValue) != int.MaxValue ? 1 : 0)) != 0;
	}

	internal unsafe static void AddClass(std.vt* self)
	{
		// Raw 80-byte block from @new; hth then builds a class node in it.
		std.wk* node = (std.wk*)(@new(80ul));
		bool constructed = false;
		std.wk* classNode;
		try
		{
			if (node != null)
			{
				classNode = hth(node, std._Node_type._N_class, std._Node_flags._Fl_none);
				// The flag is set only after hth returns, so the finally block can tell whether
				// construction finished.
				constructed = true;
			}
			else
			{
				classNode = null;
				constructed = true;
			}
		}
		finally
		{
			// Runs only if hth threw, freeing the raw 80 bytes with delete so the exception does
			// not leak them; on success the node passes on to hky.
			if (!constructed)
			{
				delete(node, 80ul);
			}
		}
		// If @new returned null, null is what hky receives here.
		hky(self, (std._Node_base*)classNode);
	}

	internal unsafe static void AddChar(std.vt* self, sbyte _Ch)
	{
		// Casting to byte maps negative sbyte values onto 128 to 255 before the comparison; for
		// example -1 becomes 255.
		if (256u > (byte)_Ch)
		{
			hub(self, _Ch);
		}
		else
		{
			huc(self, _Ch);
		}
	}

	internal unsafe static void AddStringNode(std.vt* self)
	{
		// Same construct-then-clean-up pattern as AddClass, using 48 bytes and htk.
		std.wp* node = (std.wp*)(@new(48ul));
		bool constructed = false;
		std.wp* stringNode;
		try
		{
			if (node != null)
			{
				stringNode = htk(node, std._Node_flags._Fl_none);
				constructed = true;
			}
			else
			{
				stringNode = null;
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				delete(node, 48ul);
			}
		}
		hky(self, (std._Node_base*)stringNode);
	}

	internal unsafe static sbyte** ForwardCharPointerRef(sbyte** _Val)
	{
		return _Val;
	}

	internal unsafe static sbyte* UnwrapCharIterator(sbyte** _It)
	{
		return (sbyte*)*(long*)_It;
	}

	internal unsafe static sbyte* GetCharIteratorPointer(sbyte** _It)
	{
		return (sbyte*)*(long*)_It;
	}

	internal unsafe static std._Loop_vals_t* UnfancyLoopValues(std._Loop_vals_t* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static uint* MoveUIntPointer(uint* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Copies the four bytes as an int, which keeps the uint's bit pattern; the allocator is
	/// unused. ConstructUIntCopy and ConstructUIntMove do the same.
	/// </summary>
	internal unsafe static void ConstructUInt(std.vd* allocator, uint* _Ptr, uint* source)
	{
		*(int*)_Ptr = *(int*)source;
	}

	internal unsafe static std.uj* ForwardBitIterator(std.uj* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void VerifyGroupRange(std.vh._Grp_t** _First, std.vh._Grp_t** _Last)
	{
	}

	internal unsafe static std._Loop_vals_t* ForwardLoopValues(std._Loop_vals_t* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std._Loop_vals_t* LoadLoopPointer(std._Loop_vals_t** _Val)
	{
		return (std._Loop_vals_t*)*(long*)_Val;
	}

	internal unsafe static void VerifyUIntRange(uint** _First, uint** _Last)
	{
	}

	internal unsafe static std.vd* MoveUIntAllocator(std.vd* _Arg)
	{
		return _Arg;
	}

	internal unsafe static uint* GetUIntIteratorPointer(uint** _It)
	{
		return (uint*)*(long*)_It;
	}

	internal unsafe static std.vh._Grp_t* CopyGroups(std.vk* self, std.vh._Grp_t* _First, std.vh._Grp_t* _Last, std.vh._Grp_t* _Dest)
	{
		return hvc(_First, _Last, _Dest, (std.vo*)self);
	}

	internal static ulong RecordBytes(ulong _Count)
	{
		if (_Count > 768614336404564650ul)
		{
			ezq();
		}
		return _Count * 24ul;
	}

	internal unsafe static std.vh._Grp_t* GetGroupIteratorPointer(std.vh._Grp_t** _It)
	{
		return (std.vh._Grp_t*)*(long*)_It;
	}

	internal unsafe static std.vy* UnwrapRecordIterator(std.vy** _It)
	{
		return (std.vy*)*(long*)_It;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool EqualChars(std.um* self, sbyte _Ex1, sbyte _Ex2)
	{
		// Exact byte equality; self and any traits are not read.
		return (byte)(_Ex1 == _Ex2 ? 1 : 0) != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool EqualCharsIgnoreCase(std.ul* self, sbyte _Ex1, sbyte _Ex2)
	{
		// Both characters go through hqe with the traits pointer saved by InitCaseCompare, and
		// they match when the results are equal, so two distinct inputs that hqe maps to one value
		// compare equal.
		return (byte)((hqe(*(long*)self, _Ex1) == hqe(*(long*)self, _Ex2) ? 1 : 0)) != 0;
	}

	internal unsafe static void ReadHexDigits(std.uy* self, int digitCount)
	{
		// A nonzero result from htq, given 16 and digitCount, is reported through ihp as
		// error_escape; zero returns normally.
		if (htq(self, 16, digitCount) != 0)
		{
			ihp(std.regex_constants.error_type.error_escape);
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ReadOctalDigits(std.uy* self)
	{
		// True whenever htq, given 8 and 3, returns something other than 3; a return of exactly 3
		// yields false.
		return (byte)((htq(self, 8, 3) != 3 ? 1 : 0)) != 0;
	}

	/// <summary>
	/// Swaps the two stored pointers through a temporary without touching the nodes;
	/// ExchangeNodePointers below does the same.
	/// </summary>
	internal unsafe static void SwapNodePointers(std._Node_base** _Left, std._Node_base** _Right)
	{
		std._Node_base* left = (std._Node_base*)*(long*)_Left;
		*(long*)_Left = *(long*)_Right;
		*(long*)_Right = (long)left;
	}

	/// <summary>
	/// Overwrites the iterator with the position held in _UIt.
	/// </summary>
	internal unsafe static void SeekCharIterator(sbyte** _It, sbyte** _UIt)
	{
		*(long*)_It = *(long*)_UIt;
	}

	internal unsafe static void* LoopValuesAddress(std._Loop_vals_t* _It)
	{
		return _It;
	}

	internal unsafe static void* UIntAddress(uint* _It)
	{
		return _It;
	}

	internal unsafe static std.vh._Grp_t* UnfancyGroup(std.vh._Grp_t* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static std.vy* UnfancyRecord(std.vy* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static std.vh._Grp_t* LoadGroupPointer(std.vh._Grp_t** _Val)
	{
		return (std.vh._Grp_t*)*(long*)_Val;
	}

	internal unsafe static std.vh._Grp_t* ToGroupAddress(std.vh._Grp_t* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static std._Loop_vals_t* MoveLoopValues(std._Loop_vals_t* _Arg)
	{
		return _Arg;
	}

	internal unsafe static uint* UnwrapUIntPointer(uint* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static std.vo* ForwardGroupAllocator(std.vo* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.vh._Grp_t* ForwardGroup(std.vh._Grp_t* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.vy* ForwardRecord(std.vy* _Arg)
	{
		return _Arg;
	}

	internal unsafe static sbyte* GetCharBufferData(std.wq* self)
	{
		return (sbyte*)*(long*)self;
	}

	internal unsafe static void TidyCharBuffer(std.wq* self)
	{
		hvp(self);
	}

	internal unsafe static std.up* InitTraitsHolder(std.up* self, std.uw* _Tr)
	{
		*(long*)self = (long)_Tr;
		return self;
	}

	/// <summary>
	/// Returns the stored node and zeroes the slot, so the owner no longer refers to it and the
	/// caller takes charge of the node.
	/// </summary>
	internal unsafe static std._Node_assert* ReleaseAssertNode(std.wr* self)
	{
		std._Node_assert* node = (std._Node_assert*)*(long*)self;
		*(long*)self = 0L;
		return node;
	}

	internal unsafe static std.wt* DeleterOf(std.ws* self)
	{
		return (std.wt*)self;
	}

	internal unsafe static std.fr* CharAllocatorOf(std.wq* self)
	{
		return (std.fr*)self;
	}

	internal unsafe static void OrphanCharRange(std.wq* self, sbyte* _First, sbyte* _Last)
	{
	}

	internal unsafe static std.fr* CharAllocatorFromPair(std.wu* self)
	{
		return (std.fr*)self;
	}

	internal unsafe static void ExchangeNodePointers(std._Node_base** _Left, std._Node_base** _Right)
	{
		std._Node_base* left = (std._Node_base*)*(long*)_Left;
		*(long*)_Left = *(long*)_Right;
		*(long*)_Right = (long)left;
	}

	/// <summary>
	/// The pointer is saved before _Right is zeroed, so exactly one of the two holds the node
	/// afterwards. If self and _Right are the same object, the node still survives.
	/// </summary>
	internal unsafe static std.wr* InitAssertNodeOwner(std.wr* self, std.wr* _Right)
	{
		std._Node_assert* node = (std._Node_assert*)*(long*)_Right;
		*(long*)_Right = 0L;
		*(long*)self = (long)node;
		return self;
	}

	internal unsafe static sbyte** MoveCharPointerRef(sbyte** _Arg)
	{
		return _Arg;
	}

	internal unsafe static sbyte* GetStringIteratorPointer(std.jq* _It)
	{
		return (sbyte*)*(long*)_It;
	}

	internal unsafe static void* GroupAddress(std.vh._Grp_t* _It)
	{
		return _It;
	}

	internal unsafe static void* RecordAddress(std.vy* _It)
	{
		return _It;
	}

	/// <summary>
	/// _Off counts 16-byte elements, so _Off -2 moves the stored address back 32 bytes.
	/// </summary>
	internal unsafe static void AdvanceGroupPointer(std.vh._Grp_t** _Where, long _Off)
	{
		*(long*)_Where = *(long*)_Where + _Off * 16L;
	}

	/// <summary>
	/// Four bytes per element, so _Off 3 advances the address by 12.
	/// </summary>
	internal unsafe static void AdvanceUIntPointer(uint** _Where, long _Off)
	{
		*(long*)_Where = *(long*)_Where + _Off * 4L;
	}

	internal unsafe static uint* PassUIntPointer(uint* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void ConstructUIntCopy(std.vd* allocator, uint* _Ptr, uint* source)
	{
		*(int*)_Ptr = *(int*)source;
	}

	internal unsafe static std.vh._Grp_t* MoveGroup(std.vh._Grp_t* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.vy* MoveRecord(std.vy* _Arg)
	{
		return _Arg;
	}

	internal unsafe static uint* ReturnUIntPointer(uint* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void ConstructUIntMove(std.vd* allocator, uint* _Ptr, uint* source)
	{
		*(int*)_Ptr = *(int*)source;
	}

	internal unsafe static sbyte* UnfancyChars(sbyte* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Installs the new pointer and returns the old one without freeing it; disposing of the old
	/// node is left to the caller.
	/// </summary>
	internal unsafe static std._Node_assert* ExchangeAssertNode(std._Node_assert** _Val, void** _New_val)
	{
		std._Node_assert* old = (std._Node_assert*)*(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return old;
	}

	internal unsafe static void DestroyCharRange(sbyte* _First, sbyte* _Last, std.fr* _Al)
	{
	}

	internal unsafe static std.wt* GetDeleter(std.wr* self)
	{
		return (std.wt*)self;
	}

	internal unsafe static std._Node_base** ForwardNodeRef(std._Node_base** _Arg)
	{
		return _Arg;
	}

	internal unsafe static std._Node_type* ForwardNodeType(std._Node_type* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.wr* InitAssertNodeOwner(std.wr* self, std._Node_assert* _Ptr)
	{
		*(long*)self = (long)_Ptr;
		return self;
	}

	internal unsafe static std.wt* ForwardDeleter(std.wt* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// The tag and _Val1 only select this overload; only the node pointer read from values is
	/// stored.
	/// </summary>
	internal unsafe static std.ws* InitDeleterPair(std.ws* self, std._One_then_variadic_args_t tag, std.wt* _Val1, std._Node_assert** values)
	{
		*(long*)self = *(long*)values;
		return self;
	}

	internal unsafe static long CharDistance(sbyte** _First, sbyte** _Last)
	{
		// Byte difference, which equals the character count because elements are one byte; if
		// _Last lies before _First the result is negative.
		return *(long*)_Last - *(long*)_First;
	}

	internal unsafe static sbyte* PeekCharIterator(sbyte** _It, long _Off)
	{
		return (sbyte*)*(long*)_It;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsAsciiByte(sbyte** iterator, byte* _Val)
	{
		// Tests the byte at _Val against 127; the iterator is not read. IsAsciiValue below applies
		// the same test, and its tags only choose the overload.
		return (byte)(((*_Val <= 127 ? 1 : 0) > 0 ? 1 : 0)) != 0;
	}

	internal unsafe static std.vh._Grp_t* PassGroup(std.vh._Grp_t* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void ReleaseCharBuffer(std.ww* self)
	{
		// Calls hvp only when the first eight bytes hold a nonzero address.
		ulong buffer = (ulong)(*(long*)self);
		if (buffer != 0ul)
		{
			hvp(buffer);
		}
	}

	internal unsafe static void ReserveChars(std.wq* self, ulong _Newcapacity)
	{
		// 9223372036854775807 is long.MaxValue, the bound MaxChars also reports; hxv is called for
		// larger capacities before hxw gets the request.
		if (_Newcapacity > 9223372036854775807ul)
		{
			hxv();
		}
		hxw(self, _Newcapacity);
	}

	internal unsafe static ulong MaxChars(std.wq* self)
	{
		return 9223372036854775807ul;
	}

	internal unsafe static std.fr* GetCharAllocator(std.wq* self)
	{
		return (std.fr*)self;
	}

	internal unsafe static std.fr* GetPairCharAllocator(std.wu* self)
	{
		return (std.fr*)self;
	}

	internal unsafe static std.wm** ForwardNodeListRef(std.wm** _Val)
	{
		return _Val;
	}

	/// <summary>
	/// The tag only picks the overload; the node pointer read from values is stored, as in the
	/// other InitDeleterPair.
	/// </summary>
	internal unsafe static std.ws* InitDeleterPair(std.ws* self, std._Zero_then_variadic_args_t tag, std._Node_assert** values)
	{
		*(long*)self = *(long*)values;
		return self;
	}

	internal unsafe static std._Node_assert** ForwardAssertNodeRef(std._Node_assert** _Arg)
	{
		return _Arg;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsAsciiValue(byte* _Val, std.de tag1, std.dd tag2, std.dd tag3, std.dd tag4)
	{
		return (byte)(((*_Val <= 127 ? 1 : 0) > 0 ? 1 : 0)) != 0;
	}

	internal unsafe static sbyte* MoveChars(std.wq* self, sbyte* _First, sbyte* _Last, sbyte* _Dest)
	{
		return hym(_First, _Last, _Dest, (std.fr*)self);
	}

	internal unsafe static std._Node_assert** MoveAssertNodeRef(std._Node_assert** _Arg)
	{
		return _Arg;
	}

	internal unsafe static sbyte* ReadCharIterator(sbyte** _It)
	{
		return (sbyte*)*(long*)_It;
	}

	internal unsafe static void DestroyCharHolder(std.wy* self)
	{
	}

	internal unsafe static sbyte* LoadCharPointer(sbyte** _Val)
	{
		return (sbyte*)*(long*)_Val;
	}

	internal unsafe static sbyte* CopyChars(std.wq* self, sbyte* _First, sbyte* _Last, sbyte* _Dest)
	{
		return hyy(_First, _Last, _Dest, (std.fr*)self);
	}

	internal unsafe static sbyte* ForwardChars(sbyte* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Copies one byte and ignores the allocator, as ConstructCharCopy below also does.
	/// </summary>
	internal unsafe static void ConstructChar(std.fr* allocator, sbyte* _Ptr, sbyte* source)
	{
		*_Ptr = *source;
	}

	internal unsafe static void* CharAddress(sbyte* _It)
	{
		return _It;
	}

	internal unsafe static sbyte* ToCharAddress(sbyte* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void ConstructCharCopy(std.fr* allocator, sbyte* _Ptr, sbyte* source)
	{
		*_Ptr = *source;
	}

	/// <summary>
	/// Placement form: size and tag are ignored and _Where is returned as the object's address, so
	/// nothing is allocated; the three overloads differ only in tag type.
	/// </summary>
	internal unsafe static void* @new(ulong size, void* _Where, aa.__clr_placement_new_t placement)
	{
		return _Where;
	}

	internal unsafe static void* @new(ulong size, void* _Where, x.__clr_placement_new_t placement)
	{
		return _Where;
	}

	internal unsafe static void* @new(ulong size, void* _Where, am.__clr_placement_new_t placement)
	{
		return _Where;
	}
}
