/*
 * Holds the per-instance state of the FrmDownloadPicture form: three byte settings, a bool flag, a
 * ComboBox, a long that starts at the hex value 0x41db0, and 2962 long fields named
 * addressS…B…P…T… that all start at zero, plus the IContainer reference and the parameterless
 * constructor. When a form object is created, every field initializer runs first, then the base
 * Form constructor, then the constructor body calls InitializeComponent. That call and every later
 * handler therefore start from exactly these values. The constructor is the only code with
 * statements; all other members are shared state that any method of the class may read or
 * overwrite, in any order, once construction is done.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmDownloadPicture : Form
    {
        /// <summary>
        /// A byte holds 0 to 255, and C# widens byte operands to int in arithmetic. Writing a
        /// computed value back therefore needs a cast, and an unchecked cast keeps only the low
        /// eight bits: (byte)260 gives 4. The field starts at 0 for every new form instance, so
        /// code that tests it before anything assigns it takes whatever branch handles 0.
        /// </summary>
        private byte CurrentPanleStyle = 0;
        /// <summary>
        /// Starts at 0 like the other byte fields. An int of 256 cast to byte becomes 0, so an
        /// out-of-range number silently turns into a different in-range one. In a checked context
        /// the same cast throws OverflowException instead, which is the way to make a bad input
        /// fail loudly rather than wrap.
        /// </summary>
        private byte SubnetID = 0;
        /// <summary>
        /// Paired with SubnetID as another byte that starts at 0. Both are instance fields, so each
        /// open FrmDownloadPicture keeps its own pair, and changing them on one form leaves any
        /// other instance untouched. A comparison such as DeviceID == 255 widens both sides to int,
        /// so it needs no cast.
        /// </summary>
        private byte DeviceID = 0;
        /// <summary>
        /// This initializer builds the ComboBox as soon as the form object is created, before the
        /// base Form constructor and before InitializeComponent run. The reference is therefore
        /// non-null inside the constructor and in any later method unless something reassigns it.
        /// Constructing a control does not put it on screen: it shows only once it is added to some
        /// Controls collection, and its window handle is created lazily when first needed.
        /// </summary>
        private ComboBox cbEnable = new ComboBox();
        /// <summary>
        /// Starts false for each new form. Reads and writes of a bool are atomic in C#, unlike
        /// reads and writes of a long, so a single flag like this cannot be seen half-written even
        /// if more than one thread touches it. Atomicity alone still does not order it against
        /// other fields' writes.
        /// </summary>
        private bool isRead = false;
        /// <summary>
        /// The only address-style field with a nonzero start value, and it sits outside the S/B/P/T
        /// naming scheme the later fields use. The literal 0x41db0 is an int constant that widens
        /// to long without loss. It fits easily in 32 bits, so the long type leaves headroom for
        /// sums: 0x41db0 + 0x10 gives 0x41dc0 with no overflow. 0x41db0L.ToString("X") prints 41DB0
        /// when the value has to be shown.
        /// </summary>
        private long Pannel_UserDefined_addr = 0x41db0;
        /// <summary>
        /// Every addressS field follows one naming scheme: an S number, then a B number, a P number
        /// and a T number from 1 to 3. The fields are declared in ascending S order and, within one
        /// S, by ascending P, then ascending B, then T1, T2, T3. Each is a private long whose
        /// initializer gives 0, the same value a long field gets by default, so it reads 0 until
        /// code in this class assigns it. S0 holds 54 of them: P1 with B1 to B6 (18 fields) and P2
        /// with B1 to B12 (36 fields).
        /// </summary>
        private long addressS0B1P1T1 = 0;
        private long addressS0B1P1T2 = 0;
        private long addressS0B1P1T3 = 0;
        private long addressS0B2P1T1 = 0;
        private long addressS0B2P1T2 = 0;
        private long addressS0B2P1T3 = 0;
        private long addressS0B3P1T1 = 0;
        private long addressS0B3P1T2 = 0;
        private long addressS0B3P1T3 = 0;
        private long addressS0B4P1T1 = 0;
        private long addressS0B4P1T2 = 0;
        private long addressS0B4P1T3 = 0;
        private long addressS0B5P1T1 = 0;
        private long addressS0B5P1T2 = 0;
        private long addressS0B5P1T3 = 0;
        private long addressS0B6P1T1 = 0;
        private long addressS0B6P1T2 = 0;
        private long addressS0B6P1T3 = 0;
        /// <summary>
        /// From here S0 moves to P2 and B restarts at 1, running to B12, twice the B range of P1. B
        /// ranges are set separately for each P, so S0B7P2T1 exists while S0B7P1T1 does not. Code
        /// that names a combination outside the declared ranges fails to compile rather than
        /// reading zero.
        /// </summary>
        private long addressS0B1P2T1 = 0;
        private long addressS0B1P2T2 = 0;
        private long addressS0B1P2T3 = 0;
        private long addressS0B2P2T1 = 0;
        private long addressS0B2P2T2 = 0;
        private long addressS0B2P2T3 = 0;
        private long addressS0B3P2T1 = 0;
        private long addressS0B3P2T2 = 0;
        private long addressS0B3P2T3 = 0;
        private long addressS0B4P2T1 = 0;
        private long addressS0B4P2T2 = 0;
        private long addressS0B4P2T3 = 0;
        private long addressS0B5P2T1 = 0;
        private long addressS0B5P2T2 = 0;
        private long addressS0B5P2T3 = 0;
        private long addressS0B6P2T1 = 0;
        private long addressS0B6P2T2 = 0;
        private long addressS0B6P2T3 = 0;
        private long addressS0B7P2T1 = 0;
        private long addressS0B7P2T2 = 0;
        private long addressS0B7P2T3 = 0;
        private long addressS0B8P2T1 = 0;
        private long addressS0B8P2T2 = 0;
        private long addressS0B8P2T3 = 0;
        private long addressS0B9P2T1 = 0;
        private long addressS0B9P2T2 = 0;
        private long addressS0B9P2T3 = 0;
        private long addressS0B10P2T1 = 0;
        private long addressS0B10P2T2 = 0;
        private long addressS0B10P2T3 = 0;
        private long addressS0B11P2T1 = 0;
        private long addressS0B11P2T2 = 0;
        private long addressS0B11P2T3 = 0;
        private long addressS0B12P2T1 = 0;
        private long addressS0B12P2T2 = 0;
        private long addressS0B12P2T3 = 0;
        /// <summary>
        /// S1 holds 57 fields: P1 with B1 to B7 (21) and P2 with B1 to B12 (36). These are separate
        /// variables, not an array, so no loop can step across B or T at run time. Code that picks
        /// one from numbers computed at run time has to spell out each name, in a switch or
        /// similar, or look the field up by name through reflection, where a misspelled name is
        /// caught only when that line runs.
        /// </summary>
        private long addressS1B1P1T1 = 0;
        private long addressS1B1P1T2 = 0;
        private long addressS1B1P1T3 = 0;
        private long addressS1B2P1T1 = 0;
        private long addressS1B2P1T2 = 0;
        private long addressS1B2P1T3 = 0;
        private long addressS1B3P1T1 = 0;
        private long addressS1B3P1T2 = 0;
        private long addressS1B3P1T3 = 0;
        private long addressS1B4P1T1 = 0;
        private long addressS1B4P1T2 = 0;
        private long addressS1B4P1T3 = 0;
        private long addressS1B5P1T1 = 0;
        private long addressS1B5P1T2 = 0;
        private long addressS1B5P1T3 = 0;
        private long addressS1B6P1T1 = 0;
        private long addressS1B6P1T2 = 0;
        private long addressS1B6P1T3 = 0;
        private long addressS1B7P1T1 = 0;
        private long addressS1B7P1T2 = 0;
        private long addressS1B7P1T3 = 0;
        /// <summary>
        /// S1's P2 run has the same B range as S0's, B1 to B12, but the two are entirely distinct
        /// fields: writing S1B3P2T2 leaves S0B3P2T2 unchanged. At eight bytes per long, this run
        /// alone takes 36 × 8 = 288 bytes in each form instance.
        /// </summary>
        private long addressS1B1P2T1 = 0;
        private long addressS1B1P2T2 = 0;
        private long addressS1B1P2T3 = 0;
        private long addressS1B2P2T1 = 0;
        private long addressS1B2P2T2 = 0;
        private long addressS1B2P2T3 = 0;
        private long addressS1B3P2T1 = 0;
        private long addressS1B3P2T2 = 0;
        private long addressS1B3P2T3 = 0;
        private long addressS1B4P2T1 = 0;
        private long addressS1B4P2T2 = 0;
        private long addressS1B4P2T3 = 0;
        private long addressS1B5P2T1 = 0;
        private long addressS1B5P2T2 = 0;
        private long addressS1B5P2T3 = 0;
        private long addressS1B6P2T1 = 0;
        private long addressS1B6P2T2 = 0;
        private long addressS1B6P2T3 = 0;
        private long addressS1B7P2T1 = 0;
        private long addressS1B7P2T2 = 0;
        private long addressS1B7P2T3 = 0;
        private long addressS1B8P2T1 = 0;
        private long addressS1B8P2T2 = 0;
        private long addressS1B8P2T3 = 0;
        private long addressS1B9P2T1 = 0;
        private long addressS1B9P2T2 = 0;
        private long addressS1B9P2T3 = 0;
        private long addressS1B10P2T1 = 0;
        private long addressS1B10P2T2 = 0;
        private long addressS1B10P2T3 = 0;
        private long addressS1B11P2T1 = 0;
        private long addressS1B11P2T2 = 0;
        private long addressS1B11P2T3 = 0;
        private long addressS1B12P2T1 = 0;
        private long addressS1B12P2T2 = 0;
        private long addressS1B12P2T3 = 0;
        /// <summary>
        /// S2 has 48 fields, with the split reversed from S0 and S1: P1 is the larger run, B1 to B9
        /// (27 fields), and P2 the smaller, B1 to B7 (21). Every initializer here is the constant
        /// 0, so the textual order of the declarations has no effect on behaviour. The order only
        /// makes a name easy to find, and a new field can go anywhere without changing results.
        /// </summary>
        private long addressS2B1P1T1 = 0;
        private long addressS2B1P1T2 = 0;
        private long addressS2B1P1T3 = 0;
        private long addressS2B2P1T1 = 0;
        private long addressS2B2P1T2 = 0;
        private long addressS2B2P1T3 = 0;
        private long addressS2B3P1T1 = 0;
        private long addressS2B3P1T2 = 0;
        private long addressS2B3P1T3 = 0;
        private long addressS2B4P1T1 = 0;
        private long addressS2B4P1T2 = 0;
        private long addressS2B4P1T3 = 0;
        private long addressS2B5P1T1 = 0;
        private long addressS2B5P1T2 = 0;
        private long addressS2B5P1T3 = 0;
        private long addressS2B6P1T1 = 0;
        private long addressS2B6P1T2 = 0;
        private long addressS2B6P1T3 = 0;
        private long addressS2B7P1T1 = 0;
        private long addressS2B7P1T2 = 0;
        private long addressS2B7P1T3 = 0;
        private long addressS2B8P1T1 = 0;
        private long addressS2B8P1T2 = 0;
        private long addressS2B8P1T3 = 0;
        private long addressS2B9P1T1 = 0;
        private long addressS2B9P1T2 = 0;
        private long addressS2B9P1T3 = 0;
        /// <summary>
        /// S2's P2 block ends at B7. Seven B values times three T values gives these 21
        /// declarations. The same 7 × 3 shape recurs in many later S groups, which is why a P2
        /// count of 21 comes up so often below.
        /// </summary>
        private long addressS2B1P2T1 = 0;
        private long addressS2B1P2T2 = 0;
        private long addressS2B1P2T3 = 0;
        private long addressS2B2P2T1 = 0;
        private long addressS2B2P2T2 = 0;
        private long addressS2B2P2T3 = 0;
        private long addressS2B3P2T1 = 0;
        private long addressS2B3P2T2 = 0;
        private long addressS2B3P2T3 = 0;
        private long addressS2B4P2T1 = 0;
        private long addressS2B4P2T2 = 0;
        private long addressS2B4P2T3 = 0;
        private long addressS2B5P2T1 = 0;
        private long addressS2B5P2T2 = 0;
        private long addressS2B5P2T3 = 0;
        private long addressS2B6P2T1 = 0;
        private long addressS2B6P2T2 = 0;
        private long addressS2B6P2T3 = 0;
        private long addressS2B7P2T1 = 0;
        private long addressS2B7P2T2 = 0;
        private long addressS2B7P2T3 = 0;
        /// <summary>
        /// S3 has ten fields, all under P1: S3B1P1T1 on its own, then T1 to T3 for each of B2, B3
        /// and B4. Counting the declarations directly gives 1 + 3 × 3 = 10, or 80 bytes per form.
        /// </summary>
        private long addressS3B1P1T1 = 0;
        private long addressS3B2P1T1 = 0;
        private long addressS3B2P1T2 = 0;
        private long addressS3B2P1T3 = 0;
        private long addressS3B3P1T1 = 0;
        private long addressS3B3P1T2 = 0;
        private long addressS3B3P1T3 = 0;
        private long addressS3B4P1T1 = 0;
        private long addressS3B4P1T2 = 0;
        private long addressS3B4P1T3 = 0;
        /// <summary>
        /// S4 is P1 only with B1 to B6, 6 × 3 = 18 fields. These are instance fields, not static,
        /// so two open FrmDownloadPicture windows hold two independent copies of all these values,
        /// and a value stored on one form is never seen by the other.
        /// </summary>
        private long addressS4B1P1T1 = 0;
        private long addressS4B1P1T2 = 0;
        private long addressS4B1P1T3 = 0;
        private long addressS4B2P1T1 = 0;
        private long addressS4B2P1T2 = 0;
        private long addressS4B2P1T3 = 0;
        private long addressS4B3P1T1 = 0;
        private long addressS4B3P1T2 = 0;
        private long addressS4B3P1T3 = 0;
        private long addressS4B4P1T1 = 0;
        private long addressS4B4P1T2 = 0;
        private long addressS4B4P1T3 = 0;
        private long addressS4B5P1T1 = 0;
        private long addressS4B5P1T2 = 0;
        private long addressS4B5P1T3 = 0;
        private long addressS4B6P1T1 = 0;
        private long addressS4B6P1T2 = 0;
        private long addressS4B6P1T3 = 0;
        /// <summary>
        /// S5 has the same shape as S4: B1 to B6 under P1 only, 18 fields. The fields are neither
        /// readonly nor const, so any method of the class may overwrite them at any time after
        /// construction. Nothing records whether a field still holds its initial 0 or was later set
        /// to 0 on purpose.
        /// </summary>
        private long addressS5B1P1T1 = 0;
        private long addressS5B1P1T2 = 0;
        private long addressS5B1P1T3 = 0;
        private long addressS5B2P1T1 = 0;
        private long addressS5B2P1T2 = 0;
        private long addressS5B2P1T3 = 0;
        private long addressS5B3P1T1 = 0;
        private long addressS5B3P1T2 = 0;
        private long addressS5B3P1T3 = 0;
        private long addressS5B4P1T1 = 0;
        private long addressS5B4P1T2 = 0;
        private long addressS5B4P1T3 = 0;
        private long addressS5B5P1T1 = 0;
        private long addressS5B5P1T2 = 0;
        private long addressS5B5P1T3 = 0;
        private long addressS5B6P1T1 = 0;
        private long addressS5B6P1T2 = 0;
        private long addressS5B6P1T3 = 0;
        /// <summary>
        /// S6 is P1 only with B1 to B7, 21 fields. The C# specification does not promise that reads
        /// and writes of a long are atomic. If any of these fields is ever touched from a thread
        /// other than the UI thread, a reader in a 32-bit process can see half of an old value and
        /// half of a new one unless access is synchronised.
        /// </summary>
        private long addressS6B1P1T1 = 0;
        private long addressS6B1P1T2 = 0;
        private long addressS6B1P1T3 = 0;
        private long addressS6B2P1T1 = 0;
        private long addressS6B2P1T2 = 0;
        private long addressS6B2P1T3 = 0;
        private long addressS6B3P1T1 = 0;
        private long addressS6B3P1T2 = 0;
        private long addressS6B3P1T3 = 0;
        private long addressS6B4P1T1 = 0;
        private long addressS6B4P1T2 = 0;
        private long addressS6B4P1T3 = 0;
        private long addressS6B5P1T1 = 0;
        private long addressS6B5P1T2 = 0;
        private long addressS6B5P1T3 = 0;
        private long addressS6B6P1T1 = 0;
        private long addressS6B6P1T2 = 0;
        private long addressS6B6P1T3 = 0;
        private long addressS6B7P1T1 = 0;
        private long addressS6B7P1T2 = 0;
        private long addressS6B7P1T3 = 0;
        /// <summary>
        /// S7 is P1 only, B1 to B3: nine fields, 72 bytes per form. S8, S18 and S39 share exactly
        /// this shape.
        /// </summary>
        private long addressS7B1P1T1 = 0;
        private long addressS7B1P1T2 = 0;
        private long addressS7B1P1T3 = 0;
        private long addressS7B2P1T1 = 0;
        private long addressS7B2P1T2 = 0;
        private long addressS7B2P1T3 = 0;
        private long addressS7B3P1T1 = 0;
        private long addressS7B3P1T2 = 0;
        private long addressS7B3P1T3 = 0;
        /// <summary>
        /// Same nine-field shape as S7. Names that differ only in the S number are easy to swap by
        /// mistake: writing addressS7B2P1T2 where S8 was meant still compiles and silently uses the
        /// wrong field, because the compiler cannot tell two declared names apart by intent.
        /// </summary>
        private long addressS8B1P1T1 = 0;
        private long addressS8B1P1T2 = 0;
        private long addressS8B1P1T3 = 0;
        private long addressS8B2P1T1 = 0;
        private long addressS8B2P1T2 = 0;
        private long addressS8B2P1T3 = 0;
        private long addressS8B3P1T1 = 0;
        private long addressS8B3P1T2 = 0;
        private long addressS8B3P1T3 = 0;
        /// <summary>
        /// S9 holds 63 fields: P1 with B1 to B9 (27) and P2 with B1 to B12 (36). Its P1 range
        /// matches S2's and S11's, and its P2 range matches S0's, S1's and S10's.
        /// </summary>
        private long addressS9B1P1T1 = 0;
        private long addressS9B1P1T2 = 0;
        private long addressS9B1P1T3 = 0;
        private long addressS9B2P1T1 = 0;
        private long addressS9B2P1T2 = 0;
        private long addressS9B2P1T3 = 0;
        private long addressS9B3P1T1 = 0;
        private long addressS9B3P1T2 = 0;
        private long addressS9B3P1T3 = 0;
        private long addressS9B4P1T1 = 0;
        private long addressS9B4P1T2 = 0;
        private long addressS9B4P1T3 = 0;
        private long addressS9B5P1T1 = 0;
        private long addressS9B5P1T2 = 0;
        private long addressS9B5P1T3 = 0;
        private long addressS9B6P1T1 = 0;
        private long addressS9B6P1T2 = 0;
        private long addressS9B6P1T3 = 0;
        private long addressS9B7P1T1 = 0;
        private long addressS9B7P1T2 = 0;
        private long addressS9B7P1T3 = 0;
        private long addressS9B8P1T1 = 0;
        private long addressS9B8P1T2 = 0;
        private long addressS9B8P1T3 = 0;
        private long addressS9B9P1T1 = 0;
        private long addressS9B9P1T2 = 0;
        private long addressS9B9P1T3 = 0;
        /// <summary>
        /// S9's P2 run, B1 to B12, is 36 fields or 288 bytes. A long holds values from
        /// −9,223,372,036,854,775,808 to 9,223,372,036,854,775,807, so any int value, or a sum of a
        /// few int-sized values, fits in one of these fields without overflow.
        /// </summary>
        private long addressS9B1P2T1 = 0;
        private long addressS9B1P2T2 = 0;
        private long addressS9B1P2T3 = 0;
        private long addressS9B2P2T1 = 0;
        private long addressS9B2P2T2 = 0;
        private long addressS9B2P2T3 = 0;
        private long addressS9B3P2T1 = 0;
        private long addressS9B3P2T2 = 0;
        private long addressS9B3P2T3 = 0;
        private long addressS9B4P2T1 = 0;
        private long addressS9B4P2T2 = 0;
        private long addressS9B4P2T3 = 0;
        private long addressS9B5P2T1 = 0;
        private long addressS9B5P2T2 = 0;
        private long addressS9B5P2T3 = 0;
        private long addressS9B6P2T1 = 0;
        private long addressS9B6P2T2 = 0;
        private long addressS9B6P2T3 = 0;
        private long addressS9B7P2T1 = 0;
        private long addressS9B7P2T2 = 0;
        private long addressS9B7P2T3 = 0;
        private long addressS9B8P2T1 = 0;
        private long addressS9B8P2T2 = 0;
        private long addressS9B8P2T3 = 0;
        private long addressS9B9P2T1 = 0;
        private long addressS9B9P2T2 = 0;
        private long addressS9B9P2T3 = 0;
        private long addressS9B10P2T1 = 0;
        private long addressS9B10P2T2 = 0;
        private long addressS9B10P2T3 = 0;
        private long addressS9B11P2T1 = 0;
        private long addressS9B11P2T2 = 0;
        private long addressS9B11P2T3 = 0;
        private long addressS9B12P2T1 = 0;
        private long addressS9B12P2T2 = 0;
        private long addressS9B12P2T3 = 0;
        /// <summary>
        /// S10 holds 69 fields: P1 with B1 to B11 (33) and P2 with B1 to B12 (36). B11 is the
        /// highest P1 index so far; S58 goes to B12 under P1 and S61 to B14.
        /// </summary>
        private long addressS10B1P1T1 = 0;
        private long addressS10B1P1T2 = 0;
        private long addressS10B1P1T3 = 0;
        private long addressS10B2P1T1 = 0;
        private long addressS10B2P1T2 = 0;
        private long addressS10B2P1T3 = 0;
        private long addressS10B3P1T1 = 0;
        private long addressS10B3P1T2 = 0;
        private long addressS10B3P1T3 = 0;
        private long addressS10B4P1T1 = 0;
        private long addressS10B4P1T2 = 0;
        private long addressS10B4P1T3 = 0;
        private long addressS10B5P1T1 = 0;
        private long addressS10B5P1T2 = 0;
        private long addressS10B5P1T3 = 0;
        private long addressS10B6P1T1 = 0;
        private long addressS10B6P1T2 = 0;
        private long addressS10B6P1T3 = 0;
        private long addressS10B7P1T1 = 0;
        private long addressS10B7P1T2 = 0;
        private long addressS10B7P1T3 = 0;
        private long addressS10B8P1T1 = 0;
        private long addressS10B8P1T2 = 0;
        private long addressS10B8P1T3 = 0;
        private long addressS10B9P1T1 = 0;
        private long addressS10B9P1T2 = 0;
        private long addressS10B9P1T3 = 0;
        private long addressS10B10P1T1 = 0;
        private long addressS10B10P1T2 = 0;
        private long addressS10B10P1T3 = 0;
        private long addressS10B11P1T1 = 0;
        private long addressS10B11P1T2 = 0;
        private long addressS10B11P1T3 = 0;
        /// <summary>
        /// S10's P2 block repeats the B1 to B12 run. A field initializer may not refer to other
        /// instance fields or instance methods, so every start value here has to be a constant. To
        /// start one of these fields from a computed value, the assignment has to move into the
        /// constructor or a method.
        /// </summary>
        private long addressS10B1P2T1 = 0;
        private long addressS10B1P2T2 = 0;
        private long addressS10B1P2T3 = 0;
        private long addressS10B2P2T1 = 0;
        private long addressS10B2P2T2 = 0;
        private long addressS10B2P2T3 = 0;
        private long addressS10B3P2T1 = 0;
        private long addressS10B3P2T2 = 0;
        private long addressS10B3P2T3 = 0;
        private long addressS10B4P2T1 = 0;
        private long addressS10B4P2T2 = 0;
        private long addressS10B4P2T3 = 0;
        private long addressS10B5P2T1 = 0;
        private long addressS10B5P2T2 = 0;
        private long addressS10B5P2T3 = 0;
        private long addressS10B6P2T1 = 0;
        private long addressS10B6P2T2 = 0;
        private long addressS10B6P2T3 = 0;
        private long addressS10B7P2T1 = 0;
        private long addressS10B7P2T2 = 0;
        private long addressS10B7P2T3 = 0;
        private long addressS10B8P2T1 = 0;
        private long addressS10B8P2T2 = 0;
        private long addressS10B8P2T3 = 0;
        private long addressS10B9P2T1 = 0;
        private long addressS10B9P2T2 = 0;
        private long addressS10B9P2T3 = 0;
        private long addressS10B10P2T1 = 0;
        private long addressS10B10P2T2 = 0;
        private long addressS10B10P2T3 = 0;
        private long addressS10B11P2T1 = 0;
        private long addressS10B11P2T2 = 0;
        private long addressS10B11P2T3 = 0;
        private long addressS10B12P2T1 = 0;
        private long addressS10B12P2T2 = 0;
        private long addressS10B12P2T3 = 0;
        /// <summary>
        /// S11 has exactly S2's shape: P1 with B1 to B9 (27 fields) and P2 with B1 to B7 (21), 48
        /// in all. Matching shapes share nothing at run time; each group has its own storage.
        /// </summary>
        private long addressS11B1P1T1 = 0;
        private long addressS11B1P1T2 = 0;
        private long addressS11B1P1T3 = 0;
        private long addressS11B2P1T1 = 0;
        private long addressS11B2P1T2 = 0;
        private long addressS11B2P1T3 = 0;
        private long addressS11B3P1T1 = 0;
        private long addressS11B3P1T2 = 0;
        private long addressS11B3P1T3 = 0;
        private long addressS11B4P1T1 = 0;
        private long addressS11B4P1T2 = 0;
        private long addressS11B4P1T3 = 0;
        private long addressS11B5P1T1 = 0;
        private long addressS11B5P1T2 = 0;
        private long addressS11B5P1T3 = 0;
        private long addressS11B6P1T1 = 0;
        private long addressS11B6P1T2 = 0;
        private long addressS11B6P1T3 = 0;
        private long addressS11B7P1T1 = 0;
        private long addressS11B7P1T2 = 0;
        private long addressS11B7P1T3 = 0;
        private long addressS11B8P1T1 = 0;
        private long addressS11B8P1T2 = 0;
        private long addressS11B8P1T3 = 0;
        private long addressS11B9P1T1 = 0;
        private long addressS11B9P1T2 = 0;
        private long addressS11B9P1T3 = 0;
        /// <summary>
        /// S11's P2 block, B1 to B7. A reflection lookup written as a string, such as
        /// "addressS11B4P2T1", is not checked by the compiler. nameof(addressS11B4P2T1) produces
        /// the same text but fails to compile if the field is renamed or removed.
        /// </summary>
        private long addressS11B1P2T1 = 0;
        private long addressS11B1P2T2 = 0;
        private long addressS11B1P2T3 = 0;
        private long addressS11B2P2T1 = 0;
        private long addressS11B2P2T2 = 0;
        private long addressS11B2P2T3 = 0;
        private long addressS11B3P2T1 = 0;
        private long addressS11B3P2T2 = 0;
        private long addressS11B3P2T3 = 0;
        private long addressS11B4P2T1 = 0;
        private long addressS11B4P2T2 = 0;
        private long addressS11B4P2T3 = 0;
        private long addressS11B5P2T1 = 0;
        private long addressS11B5P2T2 = 0;
        private long addressS11B5P2T3 = 0;
        private long addressS11B6P2T1 = 0;
        private long addressS11B6P2T2 = 0;
        private long addressS11B6P2T3 = 0;
        private long addressS11B7P2T1 = 0;
        private long addressS11B7P2T2 = 0;
        private long addressS11B7P2T3 = 0;
        /// <summary>
        /// S12 has 45 fields: P1 with B1 to B8 (24) and P2 with B1 to B7 (21). At 8 bytes per long
        /// that is 360 bytes of field storage per form instance. S23 has the same split.
        /// </summary>
        private long addressS12B1P1T1 = 0;
        private long addressS12B1P1T2 = 0;
        private long addressS12B1P1T3 = 0;
        private long addressS12B2P1T1 = 0;
        private long addressS12B2P1T2 = 0;
        private long addressS12B2P1T3 = 0;
        private long addressS12B3P1T1 = 0;
        private long addressS12B3P1T2 = 0;
        private long addressS12B3P1T3 = 0;
        private long addressS12B4P1T1 = 0;
        private long addressS12B4P1T2 = 0;
        private long addressS12B4P1T3 = 0;
        private long addressS12B5P1T1 = 0;
        private long addressS12B5P1T2 = 0;
        private long addressS12B5P1T3 = 0;
        private long addressS12B6P1T1 = 0;
        private long addressS12B6P1T2 = 0;
        private long addressS12B6P1T3 = 0;
        private long addressS12B7P1T1 = 0;
        private long addressS12B7P1T2 = 0;
        private long addressS12B7P1T3 = 0;
        private long addressS12B8P1T1 = 0;
        private long addressS12B8P1T2 = 0;
        private long addressS12B8P1T3 = 0;
        /// <summary>
        /// S12's P2 block, B1 to B7. Windows Forms data binding works through properties, not
        /// fields. None of these values can be bound to a control directly, and a control that
        /// shows one keeps showing the old number until code copies the new value into it.
        /// </summary>
        private long addressS12B1P2T1 = 0;
        private long addressS12B1P2T2 = 0;
        private long addressS12B1P2T3 = 0;
        private long addressS12B2P2T1 = 0;
        private long addressS12B2P2T2 = 0;
        private long addressS12B2P2T3 = 0;
        private long addressS12B3P2T1 = 0;
        private long addressS12B3P2T2 = 0;
        private long addressS12B3P2T3 = 0;
        private long addressS12B4P2T1 = 0;
        private long addressS12B4P2T2 = 0;
        private long addressS12B4P2T3 = 0;
        private long addressS12B5P2T1 = 0;
        private long addressS12B5P2T2 = 0;
        private long addressS12B5P2T3 = 0;
        private long addressS12B6P2T1 = 0;
        private long addressS12B6P2T2 = 0;
        private long addressS12B6P2T3 = 0;
        private long addressS12B7P2T1 = 0;
        private long addressS12B7P2T2 = 0;
        private long addressS12B7P2T3 = 0;
        /// <summary>
        /// S13 is P1 only, B1 to B4, 12 fields, a shape shared with S30, S49 and S52. Private
        /// fields are visible only to code in FrmDownloadPicture, so changing the type or name of
        /// one affects only this class.
        /// </summary>
        private long addressS13B1P1T1 = 0;
        private long addressS13B1P1T2 = 0;
        private long addressS13B1P1T3 = 0;
        private long addressS13B2P1T1 = 0;
        private long addressS13B2P1T2 = 0;
        private long addressS13B2P1T3 = 0;
        private long addressS13B3P1T1 = 0;
        private long addressS13B3P1T2 = 0;
        private long addressS13B3P1T3 = 0;
        private long addressS13B4P1T1 = 0;
        private long addressS13B4P1T2 = 0;
        private long addressS13B4P1T3 = 0;
        /// <summary>
        /// S14 is P1 only, B1 to B6, 18 fields. Type.GetFields with BindingFlags.NonPublic |
        /// BindingFlags.Instance returns these fields, but reflection does not guarantee
        /// declaration order. Code that walks them that way has to sort by name, or by the numbers
        /// parsed from the name, rather than rely on the sequence returned.
        /// </summary>
        private long addressS14B1P1T1 = 0;
        private long addressS14B1P1T2 = 0;
        private long addressS14B1P1T3 = 0;
        private long addressS14B2P1T1 = 0;
        private long addressS14B2P1T2 = 0;
        private long addressS14B2P1T3 = 0;
        private long addressS14B3P1T1 = 0;
        private long addressS14B3P1T2 = 0;
        private long addressS14B3P1T3 = 0;
        private long addressS14B4P1T1 = 0;
        private long addressS14B4P1T2 = 0;
        private long addressS14B4P1T3 = 0;
        private long addressS14B5P1T1 = 0;
        private long addressS14B5P1T2 = 0;
        private long addressS14B5P1T3 = 0;
        private long addressS14B6P1T1 = 0;
        private long addressS14B6P1T2 = 0;
        private long addressS14B6P1T3 = 0;
        /// <summary>
        /// S15 holds 72 fields: P1 with B1 to B9 (27) and P2 with B1 to B15 (45). It is the first
        /// group whose P2 run reaches B15.
        /// </summary>
        private long addressS15B1P1T1 = 0;
        private long addressS15B1P1T2 = 0;
        private long addressS15B1P1T3 = 0;
        private long addressS15B2P1T1 = 0;
        private long addressS15B2P1T2 = 0;
        private long addressS15B2P1T3 = 0;
        private long addressS15B3P1T1 = 0;
        private long addressS15B3P1T2 = 0;
        private long addressS15B3P1T3 = 0;
        private long addressS15B4P1T1 = 0;
        private long addressS15B4P1T2 = 0;
        private long addressS15B4P1T3 = 0;
        private long addressS15B5P1T1 = 0;
        private long addressS15B5P1T2 = 0;
        private long addressS15B5P1T3 = 0;
        private long addressS15B6P1T1 = 0;
        private long addressS15B6P1T2 = 0;
        private long addressS15B6P1T3 = 0;
        private long addressS15B7P1T1 = 0;
        private long addressS15B7P1T2 = 0;
        private long addressS15B7P1T3 = 0;
        private long addressS15B8P1T1 = 0;
        private long addressS15B8P1T2 = 0;
        private long addressS15B8P1T3 = 0;
        private long addressS15B9P1T1 = 0;
        private long addressS15B9P1T2 = 0;
        private long addressS15B9P1T3 = 0;
        /// <summary>
        /// S15's P2 run, B1 to B15, is 15 × 3 = 45 fields, or 360 bytes. The same 45-field P2 run
        /// appears in S16, S20, S21, S25, S28, S29 and S59, and S79 has it with no P1 fields at
        /// all.
        /// </summary>
        private long addressS15B1P2T1 = 0;
        private long addressS15B1P2T2 = 0;
        private long addressS15B1P2T3 = 0;
        private long addressS15B2P2T1 = 0;
        private long addressS15B2P2T2 = 0;
        private long addressS15B2P2T3 = 0;
        private long addressS15B3P2T1 = 0;
        private long addressS15B3P2T2 = 0;
        private long addressS15B3P2T3 = 0;
        private long addressS15B4P2T1 = 0;
        private long addressS15B4P2T2 = 0;
        private long addressS15B4P2T3 = 0;
        private long addressS15B5P2T1 = 0;
        private long addressS15B5P2T2 = 0;
        private long addressS15B5P2T3 = 0;
        private long addressS15B6P2T1 = 0;
        private long addressS15B6P2T2 = 0;
        private long addressS15B6P2T3 = 0;
        private long addressS15B7P2T1 = 0;
        private long addressS15B7P2T2 = 0;
        private long addressS15B7P2T3 = 0;
        private long addressS15B8P2T1 = 0;
        private long addressS15B8P2T2 = 0;
        private long addressS15B8P2T3 = 0;
        private long addressS15B9P2T1 = 0;
        private long addressS15B9P2T2 = 0;
        private long addressS15B9P2T3 = 0;
        private long addressS15B10P2T1 = 0;
        private long addressS15B10P2T2 = 0;
        private long addressS15B10P2T3 = 0;
        private long addressS15B11P2T1 = 0;
        private long addressS15B11P2T2 = 0;
        private long addressS15B11P2T3 = 0;
        private long addressS15B12P2T1 = 0;
        private long addressS15B12P2T2 = 0;
        private long addressS15B12P2T3 = 0;
        private long addressS15B13P2T1 = 0;
        private long addressS15B13P2T2 = 0;
        private long addressS15B13P2T3 = 0;
        private long addressS15B14P2T1 = 0;
        private long addressS15B14P2T2 = 0;
        private long addressS15B14P2T3 = 0;
        private long addressS15B15P2T1 = 0;
        private long addressS15B15P2T2 = 0;
        private long addressS15B15P2T3 = 0;
        /// <summary>
        /// S16 holds 75 fields: P1 with B1 to B10 (30) and P2 with B1 to B15 (45), 600 bytes per
        /// form.
        /// </summary>
        private long addressS16B1P1T1 = 0;
        private long addressS16B1P1T2 = 0;
        private long addressS16B1P1T3 = 0;
        private long addressS16B2P1T1 = 0;
        private long addressS16B2P1T2 = 0;
        private long addressS16B2P1T3 = 0;
        private long addressS16B3P1T1 = 0;
        private long addressS16B3P1T2 = 0;
        private long addressS16B3P1T3 = 0;
        private long addressS16B4P1T1 = 0;
        private long addressS16B4P1T2 = 0;
        private long addressS16B4P1T3 = 0;
        private long addressS16B5P1T1 = 0;
        private long addressS16B5P1T2 = 0;
        private long addressS16B5P1T3 = 0;
        private long addressS16B6P1T1 = 0;
        private long addressS16B6P1T2 = 0;
        private long addressS16B6P1T3 = 0;
        private long addressS16B7P1T1 = 0;
        private long addressS16B7P1T2 = 0;
        private long addressS16B7P1T3 = 0;
        private long addressS16B8P1T1 = 0;
        private long addressS16B8P1T2 = 0;
        private long addressS16B8P1T3 = 0;
        private long addressS16B9P1T1 = 0;
        private long addressS16B9P1T2 = 0;
        private long addressS16B9P1T3 = 0;
        private long addressS16B10P1T1 = 0;
        private long addressS16B10P1T2 = 0;
        private long addressS16B10P1T3 = 0;
        /// <summary>
        /// S16's P2 run, B1 to B15. Narrowing one of these longs to int with an explicit cast keeps
        /// only the low 32 bits. (int)0x1_0000_0005L gives 5, and (int)0x8000_0000L gives
        /// −2,147,483,648, so a large value can come out small or negative without any error in an
        /// unchecked context.
        /// </summary>
        private long addressS16B1P2T1 = 0;
        private long addressS16B1P2T2 = 0;
        private long addressS16B1P2T3 = 0;
        private long addressS16B2P2T1 = 0;
        private long addressS16B2P2T2 = 0;
        private long addressS16B2P2T3 = 0;
        private long addressS16B3P2T1 = 0;
        private long addressS16B3P2T2 = 0;
        private long addressS16B3P2T3 = 0;
        private long addressS16B4P2T1 = 0;
        private long addressS16B4P2T2 = 0;
        private long addressS16B4P2T3 = 0;
        private long addressS16B5P2T1 = 0;
        private long addressS16B5P2T2 = 0;
        private long addressS16B5P2T3 = 0;
        private long addressS16B6P2T1 = 0;
        private long addressS16B6P2T2 = 0;
        private long addressS16B6P2T3 = 0;
        private long addressS16B7P2T1 = 0;
        private long addressS16B7P2T2 = 0;
        private long addressS16B7P2T3 = 0;
        private long addressS16B8P2T1 = 0;
        private long addressS16B8P2T2 = 0;
        private long addressS16B8P2T3 = 0;
        private long addressS16B9P2T1 = 0;
        private long addressS16B9P2T2 = 0;
        private long addressS16B9P2T3 = 0;
        private long addressS16B10P2T1 = 0;
        private long addressS16B10P2T2 = 0;
        private long addressS16B10P2T3 = 0;
        private long addressS16B11P2T1 = 0;
        private long addressS16B11P2T2 = 0;
        private long addressS16B11P2T3 = 0;
        private long addressS16B12P2T1 = 0;
        private long addressS16B12P2T2 = 0;
        private long addressS16B12P2T3 = 0;
        private long addressS16B13P2T1 = 0;
        private long addressS16B13P2T2 = 0;
        private long addressS16B13P2T3 = 0;
        private long addressS16B14P2T1 = 0;
        private long addressS16B14P2T2 = 0;
        private long addressS16B14P2T3 = 0;
        private long addressS16B15P2T1 = 0;
        private long addressS16B15P2T2 = 0;
        private long addressS16B15P2T3 = 0;
        /// <summary>
        /// S17 is P1 only, B1 to B5, 15 fields, a shape shared with S37, S38 and S65. As with every
        /// address field, the value lives as long as the form object does and is gone once the form
        /// is discarded; nothing here persists it.
        /// </summary>
        private long addressS17B1P1T1 = 0;
        private long addressS17B1P1T2 = 0;
        private long addressS17B1P1T3 = 0;
        private long addressS17B2P1T1 = 0;
        private long addressS17B2P1T2 = 0;
        private long addressS17B2P1T3 = 0;
        private long addressS17B3P1T1 = 0;
        private long addressS17B3P1T2 = 0;
        private long addressS17B3P1T3 = 0;
        private long addressS17B4P1T1 = 0;
        private long addressS17B4P1T2 = 0;
        private long addressS17B4P1T3 = 0;
        private long addressS17B5P1T1 = 0;
        private long addressS17B5P1T2 = 0;
        private long addressS17B5P1T3 = 0;
        /// <summary>
        /// S18 is P1 only, B1 to B3, nine fields. Comparing one of them with an int, as in
        /// addressS18B2P1T1 == 0, widens the int to long, so the comparison is exact for every int
        /// value.
        /// </summary>
        private long addressS18B1P1T1 = 0;
        private long addressS18B1P1T2 = 0;
        private long addressS18B1P1T3 = 0;
        private long addressS18B2P1T1 = 0;
        private long addressS18B2P1T2 = 0;
        private long addressS18B2P1T3 = 0;
        private long addressS18B3P1T1 = 0;
        private long addressS18B3P1T2 = 0;
        private long addressS18B3P1T3 = 0;
        /// <summary>
        /// S20 holds 63 fields: P1 with B1 to B6 (18) and P2 with B1 to B15 (45). It has the same
        /// total as S9 with a different split.
        /// </summary>
        private long addressS20B1P1T1 = 0;
        private long addressS20B1P1T2 = 0;
        private long addressS20B1P1T3 = 0;
        private long addressS20B2P1T1 = 0;
        private long addressS20B2P1T2 = 0;
        private long addressS20B2P1T3 = 0;
        private long addressS20B3P1T1 = 0;
        private long addressS20B3P1T2 = 0;
        private long addressS20B3P1T3 = 0;
        private long addressS20B4P1T1 = 0;
        private long addressS20B4P1T2 = 0;
        private long addressS20B4P1T3 = 0;
        private long addressS20B5P1T1 = 0;
        private long addressS20B5P1T2 = 0;
        private long addressS20B5P1T3 = 0;
        private long addressS20B6P1T1 = 0;
        private long addressS20B6P1T2 = 0;
        private long addressS20B6P1T3 = 0;
        /// <summary>
        /// S20's P2 run, B1 to B15. The type of a hex literal depends on its size. 0x41db0 is int,
        /// 0xFFFFFFFF is uint and widens to long as 4,294,967,295, and 0xFFFFFFFFFFFFFFFF is ulong,
        /// which has no implicit conversion to long and needs unchecked((long)…) to give −1.
        /// </summary>
        private long addressS20B1P2T1 = 0;
        private long addressS20B1P2T2 = 0;
        private long addressS20B1P2T3 = 0;
        private long addressS20B2P2T1 = 0;
        private long addressS20B2P2T2 = 0;
        private long addressS20B2P2T3 = 0;
        private long addressS20B3P2T1 = 0;
        private long addressS20B3P2T2 = 0;
        private long addressS20B3P2T3 = 0;
        private long addressS20B4P2T1 = 0;
        private long addressS20B4P2T2 = 0;
        private long addressS20B4P2T3 = 0;
        private long addressS20B5P2T1 = 0;
        private long addressS20B5P2T2 = 0;
        private long addressS20B5P2T3 = 0;
        private long addressS20B6P2T1 = 0;
        private long addressS20B6P2T2 = 0;
        private long addressS20B6P2T3 = 0;
        private long addressS20B7P2T1 = 0;
        private long addressS20B7P2T2 = 0;
        private long addressS20B7P2T3 = 0;
        private long addressS20B8P2T1 = 0;
        private long addressS20B8P2T2 = 0;
        private long addressS20B8P2T3 = 0;
        private long addressS20B9P2T1 = 0;
        private long addressS20B9P2T2 = 0;
        private long addressS20B9P2T3 = 0;
        private long addressS20B10P2T1 = 0;
        private long addressS20B10P2T2 = 0;
        private long addressS20B10P2T3 = 0;
        private long addressS20B11P2T1 = 0;
        private long addressS20B11P2T2 = 0;
        private long addressS20B11P2T3 = 0;
        private long addressS20B12P2T1 = 0;
        private long addressS20B12P2T2 = 0;
        private long addressS20B12P2T3 = 0;
        private long addressS20B13P2T1 = 0;
        private long addressS20B13P2T2 = 0;
        private long addressS20B13P2T3 = 0;
        private long addressS20B14P2T1 = 0;
        private long addressS20B14P2T2 = 0;
        private long addressS20B14P2T3 = 0;
        private long addressS20B15P2T1 = 0;
        private long addressS20B15P2T2 = 0;
        private long addressS20B15P2T3 = 0;
        /// <summary>
        /// S21 holds 66 fields: P1 with B1 to B7 (21) and P2 with B1 to B15 (45), the same split as
        /// S25.
        /// </summary>
        private long addressS21B1P1T1 = 0;
        private long addressS21B1P1T2 = 0;
        private long addressS21B1P1T3 = 0;
        private long addressS21B2P1T1 = 0;
        private long addressS21B2P1T2 = 0;
        private long addressS21B2P1T3 = 0;
        private long addressS21B3P1T1 = 0;
        private long addressS21B3P1T2 = 0;
        private long addressS21B3P1T3 = 0;
        private long addressS21B4P1T1 = 0;
        private long addressS21B4P1T2 = 0;
        private long addressS21B4P1T3 = 0;
        private long addressS21B5P1T1 = 0;
        private long addressS21B5P1T2 = 0;
        private long addressS21B5P1T3 = 0;
        private long addressS21B6P1T1 = 0;
        private long addressS21B6P1T2 = 0;
        private long addressS21B6P1T3 = 0;
        private long addressS21B7P1T1 = 0;
        private long addressS21B7P1T2 = 0;
        private long addressS21B7P1T3 = 0;
        /// <summary>
        /// S21's P2 run, B1 to B15. Adding to a long near its limit behaves differently by context.
        /// In an unchecked context long.MaxValue + 1 wraps to long.MinValue without complaint,
        /// while inside checked(...) the same sum throws OverflowException.
        /// </summary>
        private long addressS21B1P2T1 = 0;
        private long addressS21B1P2T2 = 0;
        private long addressS21B1P2T3 = 0;
        private long addressS21B2P2T1 = 0;
        private long addressS21B2P2T2 = 0;
        private long addressS21B2P2T3 = 0;
        private long addressS21B3P2T1 = 0;
        private long addressS21B3P2T2 = 0;
        private long addressS21B3P2T3 = 0;
        private long addressS21B4P2T1 = 0;
        private long addressS21B4P2T2 = 0;
        private long addressS21B4P2T3 = 0;
        private long addressS21B5P2T1 = 0;
        private long addressS21B5P2T2 = 0;
        private long addressS21B5P2T3 = 0;
        private long addressS21B6P2T1 = 0;
        private long addressS21B6P2T2 = 0;
        private long addressS21B6P2T3 = 0;
        private long addressS21B7P2T1 = 0;
        private long addressS21B7P2T2 = 0;
        private long addressS21B7P2T3 = 0;
        private long addressS21B8P2T1 = 0;
        private long addressS21B8P2T2 = 0;
        private long addressS21B8P2T3 = 0;
        private long addressS21B9P2T1 = 0;
        private long addressS21B9P2T2 = 0;
        private long addressS21B9P2T3 = 0;
        private long addressS21B10P2T1 = 0;
        private long addressS21B10P2T2 = 0;
        private long addressS21B10P2T3 = 0;
        private long addressS21B11P2T1 = 0;
        private long addressS21B11P2T2 = 0;
        private long addressS21B11P2T3 = 0;
        private long addressS21B12P2T1 = 0;
        private long addressS21B12P2T2 = 0;
        private long addressS21B12P2T3 = 0;
        private long addressS21B13P2T1 = 0;
        private long addressS21B13P2T2 = 0;
        private long addressS21B13P2T3 = 0;
        private long addressS21B14P2T1 = 0;
        private long addressS21B14P2T2 = 0;
        private long addressS21B14P2T3 = 0;
        private long addressS21B15P2T1 = 0;
        private long addressS21B15P2T2 = 0;
        private long addressS21B15P2T3 = 0;
        /// <summary>
        /// S22 holds 39 fields: P1 with B1 to B6 (18) and P2 with B1 to B7 (21), 312 bytes per
        /// form.
        /// </summary>
        private long addressS22B1P1T1 = 0;
        private long addressS22B1P1T2 = 0;
        private long addressS22B1P1T3 = 0;
        private long addressS22B2P1T1 = 0;
        private long addressS22B2P1T2 = 0;
        private long addressS22B2P1T3 = 0;
        private long addressS22B3P1T1 = 0;
        private long addressS22B3P1T2 = 0;
        private long addressS22B3P1T3 = 0;
        private long addressS22B4P1T1 = 0;
        private long addressS22B4P1T2 = 0;
        private long addressS22B4P1T3 = 0;
        private long addressS22B5P1T1 = 0;
        private long addressS22B5P1T2 = 0;
        private long addressS22B5P1T3 = 0;
        private long addressS22B6P1T1 = 0;
        private long addressS22B6P1T2 = 0;
        private long addressS22B6P1T3 = 0;
        /// <summary>
        /// S22's P2 block, B1 to B7. Shifts need the left side to be a long before they reach
        /// beyond 31 bits. An int shift masks its count to five bits, so 1 &lt;&lt; 40 gives 1
        /// &lt;&lt; 8 = 256, while 1L &lt;&lt; 40 gives 1,099,511,627,776.
        /// </summary>
        private long addressS22B1P2T1 = 0;
        private long addressS22B1P2T2 = 0;
        private long addressS22B1P2T3 = 0;
        private long addressS22B2P2T1 = 0;
        private long addressS22B2P2T2 = 0;
        private long addressS22B2P2T3 = 0;
        private long addressS22B3P2T1 = 0;
        private long addressS22B3P2T2 = 0;
        private long addressS22B3P2T3 = 0;
        private long addressS22B4P2T1 = 0;
        private long addressS22B4P2T2 = 0;
        private long addressS22B4P2T3 = 0;
        private long addressS22B5P2T1 = 0;
        private long addressS22B5P2T2 = 0;
        private long addressS22B5P2T3 = 0;
        private long addressS22B6P2T1 = 0;
        private long addressS22B6P2T2 = 0;
        private long addressS22B6P2T3 = 0;
        private long addressS22B7P2T1 = 0;
        private long addressS22B7P2T2 = 0;
        private long addressS22B7P2T3 = 0;
        /// <summary>
        /// S23 holds 45 fields: P1 with B1 to B8 (24) and P2 with B1 to B7 (21), the same split as
        /// S12.
        /// </summary>
        private long addressS23B1P1T1 = 0;
        private long addressS23B1P1T2 = 0;
        private long addressS23B1P1T3 = 0;
        private long addressS23B2P1T1 = 0;
        private long addressS23B2P1T2 = 0;
        private long addressS23B2P1T3 = 0;
        private long addressS23B3P1T1 = 0;
        private long addressS23B3P1T2 = 0;
        private long addressS23B3P1T3 = 0;
        private long addressS23B4P1T1 = 0;
        private long addressS23B4P1T2 = 0;
        private long addressS23B4P1T3 = 0;
        private long addressS23B5P1T1 = 0;
        private long addressS23B5P1T2 = 0;
        private long addressS23B5P1T3 = 0;
        private long addressS23B6P1T1 = 0;
        private long addressS23B6P1T2 = 0;
        private long addressS23B6P1T3 = 0;
        private long addressS23B7P1T1 = 0;
        private long addressS23B7P1T2 = 0;
        private long addressS23B7P1T3 = 0;
        private long addressS23B8P1T1 = 0;
        private long addressS23B8P1T2 = 0;
        private long addressS23B8P1T3 = 0;
        /// <summary>
        /// S23's P2 block, B1 to B7. Integer division on long truncates toward zero and the
        /// remainder takes the sign of the dividend: −7L / 2 is −3 and −7L % 2 is −1.
        /// </summary>
        private long addressS23B1P2T1 = 0;
        private long addressS23B1P2T2 = 0;
        private long addressS23B1P2T3 = 0;
        private long addressS23B2P2T1 = 0;
        private long addressS23B2P2T2 = 0;
        private long addressS23B2P2T3 = 0;
        private long addressS23B3P2T1 = 0;
        private long addressS23B3P2T2 = 0;
        private long addressS23B3P2T3 = 0;
        private long addressS23B4P2T1 = 0;
        private long addressS23B4P2T2 = 0;
        private long addressS23B4P2T3 = 0;
        private long addressS23B5P2T1 = 0;
        private long addressS23B5P2T2 = 0;
        private long addressS23B5P2T3 = 0;
        private long addressS23B6P2T1 = 0;
        private long addressS23B6P2T2 = 0;
        private long addressS23B6P2T3 = 0;
        private long addressS23B7P2T1 = 0;
        private long addressS23B7P2T2 = 0;
        private long addressS23B7P2T3 = 0;
        /// <summary>
        /// S25 holds 66 fields: P1 with B1 to B7 (21) and P2 with B1 to B15 (45), the same split as
        /// S21.
        /// </summary>
        private long addressS25B1P1T1 = 0;
        private long addressS25B1P1T2 = 0;
        private long addressS25B1P1T3 = 0;
        private long addressS25B2P1T1 = 0;
        private long addressS25B2P1T2 = 0;
        private long addressS25B2P1T3 = 0;
        private long addressS25B3P1T1 = 0;
        private long addressS25B3P1T2 = 0;
        private long addressS25B3P1T3 = 0;
        private long addressS25B4P1T1 = 0;
        private long addressS25B4P1T2 = 0;
        private long addressS25B4P1T3 = 0;
        private long addressS25B5P1T1 = 0;
        private long addressS25B5P1T2 = 0;
        private long addressS25B5P1T3 = 0;
        private long addressS25B6P1T1 = 0;
        private long addressS25B6P1T2 = 0;
        private long addressS25B6P1T3 = 0;
        private long addressS25B7P1T1 = 0;
        private long addressS25B7P1T2 = 0;
        private long addressS25B7P1T3 = 0;
        /// <summary>
        /// S25's P2 run, B1 to B15. When one of these fields has to be read or replaced as a single
        /// indivisible step across threads, Interlocked.Read(ref field) and
        /// Interlocked.Exchange(ref field, value) do that for a long. A plain assignment gives no
        /// such promise in a 32-bit process.
        /// </summary>
        private long addressS25B1P2T1 = 0;
        private long addressS25B1P2T2 = 0;
        private long addressS25B1P2T3 = 0;
        private long addressS25B2P2T1 = 0;
        private long addressS25B2P2T2 = 0;
        private long addressS25B2P2T3 = 0;
        private long addressS25B3P2T1 = 0;
        private long addressS25B3P2T2 = 0;
        private long addressS25B3P2T3 = 0;
        private long addressS25B4P2T1 = 0;
        private long addressS25B4P2T2 = 0;
        private long addressS25B4P2T3 = 0;
        private long addressS25B5P2T1 = 0;
        private long addressS25B5P2T2 = 0;
        private long addressS25B5P2T3 = 0;
        private long addressS25B6P2T1 = 0;
        private long addressS25B6P2T2 = 0;
        private long addressS25B6P2T3 = 0;
        private long addressS25B7P2T1 = 0;
        private long addressS25B7P2T2 = 0;
        private long addressS25B7P2T3 = 0;
        private long addressS25B8P2T1 = 0;
        private long addressS25B8P2T2 = 0;
        private long addressS25B8P2T3 = 0;
        private long addressS25B9P2T1 = 0;
        private long addressS25B9P2T2 = 0;
        private long addressS25B9P2T3 = 0;
        private long addressS25B10P2T1 = 0;
        private long addressS25B10P2T2 = 0;
        private long addressS25B10P2T3 = 0;
        private long addressS25B11P2T1 = 0;
        private long addressS25B11P2T2 = 0;
        private long addressS25B11P2T3 = 0;
        private long addressS25B12P2T1 = 0;
        private long addressS25B12P2T2 = 0;
        private long addressS25B12P2T3 = 0;
        private long addressS25B13P2T1 = 0;
        private long addressS25B13P2T2 = 0;
        private long addressS25B13P2T3 = 0;
        private long addressS25B14P2T1 = 0;
        private long addressS25B14P2T2 = 0;
        private long addressS25B14P2T3 = 0;
        private long addressS25B15P2T1 = 0;
        private long addressS25B15P2T2 = 0;
        private long addressS25B15P2T3 = 0;
        /// <summary>
        /// S26 is the smallest group: one B1P1 combination with T1 to T3, three fields or 24 bytes
        /// per form.
        /// </summary>
        private long addressS26B1P1T1 = 0;
        private long addressS26B1P1T2 = 0;
        private long addressS26B1P1T3 = 0;
        /// <summary>
        /// S28 holds 69 fields: P1 with B1 to B8 (24) and P2 with B1 to B15 (45). It has the same
        /// total as S10 and S82 with a different split.
        /// </summary>
        private long addressS28B1P1T1 = 0;
        private long addressS28B1P1T2 = 0;
        private long addressS28B1P1T3 = 0;
        private long addressS28B2P1T1 = 0;
        private long addressS28B2P1T2 = 0;
        private long addressS28B2P1T3 = 0;
        private long addressS28B3P1T1 = 0;
        private long addressS28B3P1T2 = 0;
        private long addressS28B3P1T3 = 0;
        private long addressS28B4P1T1 = 0;
        private long addressS28B4P1T2 = 0;
        private long addressS28B4P1T3 = 0;
        private long addressS28B5P1T1 = 0;
        private long addressS28B5P1T2 = 0;
        private long addressS28B5P1T3 = 0;
        private long addressS28B6P1T1 = 0;
        private long addressS28B6P1T2 = 0;
        private long addressS28B6P1T3 = 0;
        private long addressS28B7P1T1 = 0;
        private long addressS28B7P1T2 = 0;
        private long addressS28B7P1T3 = 0;
        private long addressS28B8P1T1 = 0;
        private long addressS28B8P1T2 = 0;
        private long addressS28B8P1T3 = 0;
        /// <summary>
        /// S28's P2 run, B1 to B15. BitConverter.GetBytes on a long returns eight bytes in the
        /// machine's byte order; on a little-endian machine 0x1234L becomes 34 12 00 00 00 00 00
        /// 00. BitConverter.IsLittleEndian tells which order applies before the bytes are sent
        /// anywhere that expects a fixed order.
        /// </summary>
        private long addressS28B1P2T1 = 0;
        private long addressS28B1P2T2 = 0;
        private long addressS28B1P2T3 = 0;
        private long addressS28B2P2T1 = 0;
        private long addressS28B2P2T2 = 0;
        private long addressS28B2P2T3 = 0;
        private long addressS28B3P2T1 = 0;
        private long addressS28B3P2T2 = 0;
        private long addressS28B3P2T3 = 0;
        private long addressS28B4P2T1 = 0;
        private long addressS28B4P2T2 = 0;
        private long addressS28B4P2T3 = 0;
        private long addressS28B5P2T1 = 0;
        private long addressS28B5P2T2 = 0;
        private long addressS28B5P2T3 = 0;
        private long addressS28B6P2T1 = 0;
        private long addressS28B6P2T2 = 0;
        private long addressS28B6P2T3 = 0;
        private long addressS28B7P2T1 = 0;
        private long addressS28B7P2T2 = 0;
        private long addressS28B7P2T3 = 0;
        private long addressS28B8P2T1 = 0;
        private long addressS28B8P2T2 = 0;
        private long addressS28B8P2T3 = 0;
        private long addressS28B9P2T1 = 0;
        private long addressS28B9P2T2 = 0;
        private long addressS28B9P2T3 = 0;
        private long addressS28B10P2T1 = 0;
        private long addressS28B10P2T2 = 0;
        private long addressS28B10P2T3 = 0;
        private long addressS28B11P2T1 = 0;
        private long addressS28B11P2T2 = 0;
        private long addressS28B11P2T3 = 0;
        private long addressS28B12P2T1 = 0;
        private long addressS28B12P2T2 = 0;
        private long addressS28B12P2T3 = 0;
        private long addressS28B13P2T1 = 0;
        private long addressS28B13P2T2 = 0;
        private long addressS28B13P2T3 = 0;
        private long addressS28B14P2T1 = 0;
        private long addressS28B14P2T2 = 0;
        private long addressS28B14P2T3 = 0;
        private long addressS28B15P2T1 = 0;
        private long addressS28B15P2T2 = 0;
        private long addressS28B15P2T3 = 0;
        /// <summary>
        /// S29 holds 57 fields: P1 with only B1 to B4 (12) and P2 with B1 to B15 (45), the same
        /// split as S59.
        /// </summary>
        private long addressS29B1P1T1 = 0;
        private long addressS29B1P1T2 = 0;
        private long addressS29B1P1T3 = 0;
        private long addressS29B2P1T1 = 0;
        private long addressS29B2P1T2 = 0;
        private long addressS29B2P1T3 = 0;
        private long addressS29B3P1T1 = 0;
        private long addressS29B3P1T2 = 0;
        private long addressS29B3P1T3 = 0;
        private long addressS29B4P1T1 = 0;
        private long addressS29B4P1T2 = 0;
        private long addressS29B4P1T3 = 0;
        /// <summary>
        /// S29's P2 run, B1 to B15, 45 fields. P2 here has almost four times as many B values as
        /// P1, so B numbers under P1 and P2 do not line up one to one.
        /// </summary>
        private long addressS29B1P2T1 = 0;
        private long addressS29B1P2T2 = 0;
        private long addressS29B1P2T3 = 0;
        private long addressS29B2P2T1 = 0;
        private long addressS29B2P2T2 = 0;
        private long addressS29B2P2T3 = 0;
        private long addressS29B3P2T1 = 0;
        private long addressS29B3P2T2 = 0;
        private long addressS29B3P2T3 = 0;
        private long addressS29B4P2T1 = 0;
        private long addressS29B4P2T2 = 0;
        private long addressS29B4P2T3 = 0;
        private long addressS29B5P2T1 = 0;
        private long addressS29B5P2T2 = 0;
        private long addressS29B5P2T3 = 0;
        private long addressS29B6P2T1 = 0;
        private long addressS29B6P2T2 = 0;
        private long addressS29B6P2T3 = 0;
        private long addressS29B7P2T1 = 0;
        private long addressS29B7P2T2 = 0;
        private long addressS29B7P2T3 = 0;
        private long addressS29B8P2T1 = 0;
        private long addressS29B8P2T2 = 0;
        private long addressS29B8P2T3 = 0;
        private long addressS29B9P2T1 = 0;
        private long addressS29B9P2T2 = 0;
        private long addressS29B9P2T3 = 0;
        private long addressS29B10P2T1 = 0;
        private long addressS29B10P2T2 = 0;
        private long addressS29B10P2T3 = 0;
        private long addressS29B11P2T1 = 0;
        private long addressS29B11P2T2 = 0;
        private long addressS29B11P2T3 = 0;
        private long addressS29B12P2T1 = 0;
        private long addressS29B12P2T2 = 0;
        private long addressS29B12P2T3 = 0;
        private long addressS29B13P2T1 = 0;
        private long addressS29B13P2T2 = 0;
        private long addressS29B13P2T3 = 0;
        private long addressS29B14P2T1 = 0;
        private long addressS29B14P2T2 = 0;
        private long addressS29B14P2T3 = 0;
        private long addressS29B15P2T1 = 0;
        private long addressS29B15P2T2 = 0;
        private long addressS29B15P2T3 = 0;
        /// <summary>
        /// S30 is P1 only, B1 to B4, 12 fields, 96 bytes per form.
        /// </summary>
        private long addressS30B1P1T1 = 0;
        private long addressS30B1P1T2 = 0;
        private long addressS30B1P1T3 = 0;
        private long addressS30B2P1T1 = 0;
        private long addressS30B2P1T2 = 0;
        private long addressS30B2P1T3 = 0;
        private long addressS30B3P1T1 = 0;
        private long addressS30B3P1T2 = 0;
        private long addressS30B3P1T3 = 0;
        private long addressS30B4P1T1 = 0;
        private long addressS30B4P1T2 = 0;
        private long addressS30B4P1T3 = 0;
        /// <summary>
        /// S33 is P1 only with B1 and B2, six fields, a shape it shares with S51.
        /// </summary>
        private long addressS33B1P1T1 = 0;
        private long addressS33B1P1T2 = 0;
        private long addressS33B1P1T3 = 0;
        private long addressS33B2P1T1 = 0;
        private long addressS33B2P1T2 = 0;
        private long addressS33B2P1T3 = 0;
        /// <summary>
        /// S34 is P1 only, B1 to B6, 18 fields, the same shape as S4, S5 and S14.
        /// </summary>
        private long addressS34B1P1T1 = 0;
        private long addressS34B1P1T2 = 0;
        private long addressS34B1P1T3 = 0;
        private long addressS34B2P1T1 = 0;
        private long addressS34B2P1T2 = 0;
        private long addressS34B2P1T3 = 0;
        private long addressS34B3P1T1 = 0;
        private long addressS34B3P1T2 = 0;
        private long addressS34B3P1T3 = 0;
        private long addressS34B4P1T1 = 0;
        private long addressS34B4P1T2 = 0;
        private long addressS34B4P1T3 = 0;
        private long addressS34B5P1T1 = 0;
        private long addressS34B5P1T2 = 0;
        private long addressS34B5P1T3 = 0;
        private long addressS34B6P1T1 = 0;
        private long addressS34B6P1T2 = 0;
        private long addressS34B6P1T3 = 0;
        /// <summary>
        /// S35 holds 36 fields: P1 with B1 to B5 (15) and P2 with B1 to B7 (21), the same split as
        /// S50.
        /// </summary>
        private long addressS35B1P1T1 = 0;
        private long addressS35B1P1T2 = 0;
        private long addressS35B1P1T3 = 0;
        private long addressS35B2P1T1 = 0;
        private long addressS35B2P1T2 = 0;
        private long addressS35B2P1T3 = 0;
        private long addressS35B3P1T1 = 0;
        private long addressS35B3P1T2 = 0;
        private long addressS35B3P1T3 = 0;
        private long addressS35B4P1T1 = 0;
        private long addressS35B4P1T2 = 0;
        private long addressS35B4P1T3 = 0;
        private long addressS35B5P1T1 = 0;
        private long addressS35B5P1T2 = 0;
        private long addressS35B5P1T3 = 0;
        /// <summary>
        /// S35's P2 block, B1 to B7. Formatting a long as hex pads only when a width is given:
        /// 0x41db0L.ToString("X8") gives 00041DB0. A negative long prints as its full
        /// two's-complement form, so (−1L).ToString("X") gives sixteen F digits.
        /// </summary>
        private long addressS35B1P2T1 = 0;
        private long addressS35B1P2T2 = 0;
        private long addressS35B1P2T3 = 0;
        private long addressS35B2P2T1 = 0;
        private long addressS35B2P2T2 = 0;
        private long addressS35B2P2T3 = 0;
        private long addressS35B3P2T1 = 0;
        private long addressS35B3P2T2 = 0;
        private long addressS35B3P2T3 = 0;
        private long addressS35B4P2T1 = 0;
        private long addressS35B4P2T2 = 0;
        private long addressS35B4P2T3 = 0;
        private long addressS35B5P2T1 = 0;
        private long addressS35B5P2T2 = 0;
        private long addressS35B5P2T3 = 0;
        private long addressS35B6P2T1 = 0;
        private long addressS35B6P2T2 = 0;
        private long addressS35B6P2T3 = 0;
        private long addressS35B7P2T1 = 0;
        private long addressS35B7P2T2 = 0;
        private long addressS35B7P2T3 = 0;
        /// <summary>
        /// S37 is P1 only, B1 to B5, 15 fields, the same shape as S17, S38 and S65.
        /// </summary>
        private long addressS37B1P1T1 = 0;
        private long addressS37B1P1T2 = 0;
        private long addressS37B1P1T3 = 0;
        private long addressS37B2P1T1 = 0;
        private long addressS37B2P1T2 = 0;
        private long addressS37B2P1T3 = 0;
        private long addressS37B3P1T1 = 0;
        private long addressS37B3P1T2 = 0;
        private long addressS37B3P1T3 = 0;
        private long addressS37B4P1T1 = 0;
        private long addressS37B4P1T2 = 0;
        private long addressS37B4P1T3 = 0;
        private long addressS37B5P1T1 = 0;
        private long addressS37B5P1T2 = 0;
        private long addressS37B5P1T3 = 0;
        /// <summary>
        /// S38 repeats S37's shape: P1 only, B1 to B5, 15 fields, 120 bytes per form.
        /// </summary>
        private long addressS38B1P1T1 = 0;
        private long addressS38B1P1T2 = 0;
        private long addressS38B1P1T3 = 0;
        private long addressS38B2P1T1 = 0;
        private long addressS38B2P1T2 = 0;
        private long addressS38B2P1T3 = 0;
        private long addressS38B3P1T1 = 0;
        private long addressS38B3P1T2 = 0;
        private long addressS38B3P1T3 = 0;
        private long addressS38B4P1T1 = 0;
        private long addressS38B4P1T2 = 0;
        private long addressS38B4P1T3 = 0;
        private long addressS38B5P1T1 = 0;
        private long addressS38B5P1T2 = 0;
        private long addressS38B5P1T3 = 0;
        /// <summary>
        /// S39 is P1 only, B1 to B3, nine fields, the same shape as S7, S8 and S18.
        /// </summary>
        private long addressS39B1P1T1 = 0;
        private long addressS39B1P1T2 = 0;
        private long addressS39B1P1T3 = 0;
        private long addressS39B2P1T1 = 0;
        private long addressS39B2P1T2 = 0;
        private long addressS39B2P1T3 = 0;
        private long addressS39B3P1T1 = 0;
        private long addressS39B3P1T2 = 0;
        private long addressS39B3P1T3 = 0;
        /// <summary>
        /// S40 holds 42 fields split evenly: P1 with B1 to B7 (21) and P2 with B1 to B7 (21). S42,
        /// S57 and S81 share this exact 21 + 21 shape, so a name such as addressS40B5P2T3 has a
        /// counterpart with the same B, P and T in each of them.
        /// </summary>
        private long addressS40B1P1T1 = 0;
        private long addressS40B1P1T2 = 0;
        private long addressS40B1P1T3 = 0;
        private long addressS40B2P1T1 = 0;
        private long addressS40B2P1T2 = 0;
        private long addressS40B2P1T3 = 0;
        private long addressS40B3P1T1 = 0;
        private long addressS40B3P1T2 = 0;
        private long addressS40B3P1T3 = 0;
        private long addressS40B4P1T1 = 0;
        private long addressS40B4P1T2 = 0;
        private long addressS40B4P1T3 = 0;
        private long addressS40B5P1T1 = 0;
        private long addressS40B5P1T2 = 0;
        private long addressS40B5P1T3 = 0;
        private long addressS40B6P1T1 = 0;
        private long addressS40B6P1T2 = 0;
        private long addressS40B6P1T3 = 0;
        private long addressS40B7P1T1 = 0;
        private long addressS40B7P1T2 = 0;
        private long addressS40B7P1T3 = 0;
        /// <summary>
        /// S40's P2 block mirrors its P1 block, B1 to B7, so every B value here exists under both
        /// P1 and P2.
        /// </summary>
        private long addressS40B1P2T1 = 0;
        private long addressS40B1P2T2 = 0;
        private long addressS40B1P2T3 = 0;
        private long addressS40B2P2T1 = 0;
        private long addressS40B2P2T2 = 0;
        private long addressS40B2P2T3 = 0;
        private long addressS40B3P2T1 = 0;
        private long addressS40B3P2T2 = 0;
        private long addressS40B3P2T3 = 0;
        private long addressS40B4P2T1 = 0;
        private long addressS40B4P2T2 = 0;
        private long addressS40B4P2T3 = 0;
        private long addressS40B5P2T1 = 0;
        private long addressS40B5P2T2 = 0;
        private long addressS40B5P2T3 = 0;
        private long addressS40B6P2T1 = 0;
        private long addressS40B6P2T2 = 0;
        private long addressS40B6P2T3 = 0;
        private long addressS40B7P2T1 = 0;
        private long addressS40B7P2T2 = 0;
        private long addressS40B7P2T3 = 0;
        /// <summary>
        /// S41 is P1 only, B1 to B8, 24 fields, the same shape as S60 and S71.
        /// </summary>
        private long addressS41B1P1T1 = 0;
        private long addressS41B1P1T2 = 0;
        private long addressS41B1P1T3 = 0;
        private long addressS41B2P1T1 = 0;
        private long addressS41B2P1T2 = 0;
        private long addressS41B2P1T3 = 0;
        private long addressS41B3P1T1 = 0;
        private long addressS41B3P1T2 = 0;
        private long addressS41B3P1T3 = 0;
        private long addressS41B4P1T1 = 0;
        private long addressS41B4P1T2 = 0;
        private long addressS41B4P1T3 = 0;
        private long addressS41B5P1T1 = 0;
        private long addressS41B5P1T2 = 0;
        private long addressS41B5P1T3 = 0;
        private long addressS41B6P1T1 = 0;
        private long addressS41B6P1T2 = 0;
        private long addressS41B6P1T3 = 0;
        private long addressS41B7P1T1 = 0;
        private long addressS41B7P1T2 = 0;
        private long addressS41B7P1T3 = 0;
        private long addressS41B8P1T1 = 0;
        private long addressS41B8P1T2 = 0;
        private long addressS41B8P1T3 = 0;
        /// <summary>
        /// S42 holds 42 fields: P1 with B1 to B7 (21) and P2 with B1 to B7 (21), the even split
        /// shared with S40, S57 and S81.
        /// </summary>
        private long addressS42B1P1T1 = 0;
        private long addressS42B1P1T2 = 0;
        private long addressS42B1P1T3 = 0;
        private long addressS42B2P1T1 = 0;
        private long addressS42B2P1T2 = 0;
        private long addressS42B2P1T3 = 0;
        private long addressS42B3P1T1 = 0;
        private long addressS42B3P1T2 = 0;
        private long addressS42B3P1T3 = 0;
        private long addressS42B4P1T1 = 0;
        private long addressS42B4P1T2 = 0;
        private long addressS42B4P1T3 = 0;
        private long addressS42B5P1T1 = 0;
        private long addressS42B5P1T2 = 0;
        private long addressS42B5P1T3 = 0;
        private long addressS42B6P1T1 = 0;
        private long addressS42B6P1T2 = 0;
        private long addressS42B6P1T3 = 0;
        private long addressS42B7P1T1 = 0;
        private long addressS42B7P1T2 = 0;
        private long addressS42B7P1T3 = 0;
        /// <summary>
        /// S42's P2 block, B1 to B7. Text such as "41DB0" parses into a long with long.Parse(text,
        /// NumberStyles.HexNumber) from System.Globalization. That style rejects a leading 0x, so
        /// the prefix has to be stripped first, or the parse throws FormatException.
        /// </summary>
        private long addressS42B1P2T1 = 0;
        private long addressS42B1P2T2 = 0;
        private long addressS42B1P2T3 = 0;
        private long addressS42B2P2T1 = 0;
        private long addressS42B2P2T2 = 0;
        private long addressS42B2P2T3 = 0;
        private long addressS42B3P2T1 = 0;
        private long addressS42B3P2T2 = 0;
        private long addressS42B3P2T3 = 0;
        private long addressS42B4P2T1 = 0;
        private long addressS42B4P2T2 = 0;
        private long addressS42B4P2T3 = 0;
        private long addressS42B5P2T1 = 0;
        private long addressS42B5P2T2 = 0;
        private long addressS42B5P2T3 = 0;
        private long addressS42B6P2T1 = 0;
        private long addressS42B6P2T2 = 0;
        private long addressS42B6P2T3 = 0;
        private long addressS42B7P2T1 = 0;
        private long addressS42B7P2T2 = 0;
        private long addressS42B7P2T3 = 0;
        /// <summary>
        /// S44 is P1 only, B1 to B7, 21 fields, the same shape as S6 and S63.
        /// </summary>
        private long addressS44B1P1T1 = 0;
        private long addressS44B1P1T2 = 0;
        private long addressS44B1P1T3 = 0;
        private long addressS44B2P1T1 = 0;
        private long addressS44B2P1T2 = 0;
        private long addressS44B2P1T3 = 0;
        private long addressS44B3P1T1 = 0;
        private long addressS44B3P1T2 = 0;
        private long addressS44B3P1T3 = 0;
        private long addressS44B4P1T1 = 0;
        private long addressS44B4P1T2 = 0;
        private long addressS44B4P1T3 = 0;
        private long addressS44B5P1T1 = 0;
        private long addressS44B5P1T2 = 0;
        private long addressS44B5P1T3 = 0;
        private long addressS44B6P1T1 = 0;
        private long addressS44B6P1T2 = 0;
        private long addressS44B6P1T3 = 0;
        private long addressS44B7P1T1 = 0;
        private long addressS44B7P1T2 = 0;
        private long addressS44B7P1T3 = 0;
        /// <summary>
        /// S49 is P1 only, B1 to B4, 12 fields, the same shape as S13, S30 and S52.
        /// </summary>
        private long addressS49B1P1T1 = 0;
        private long addressS49B1P1T2 = 0;
        private long addressS49B1P1T3 = 0;
        private long addressS49B2P1T1 = 0;
        private long addressS49B2P1T2 = 0;
        private long addressS49B2P1T3 = 0;
        private long addressS49B3P1T1 = 0;
        private long addressS49B3P1T2 = 0;
        private long addressS49B3P1T3 = 0;
        private long addressS49B4P1T1 = 0;
        private long addressS49B4P1T2 = 0;
        private long addressS49B4P1T3 = 0;
        /// <summary>
        /// S50 holds 36 fields: P1 with B1 to B5 (15) and P2 with B1 to B7 (21), the same split as
        /// S35.
        /// </summary>
        private long addressS50B1P1T1 = 0;
        private long addressS50B1P1T2 = 0;
        private long addressS50B1P1T3 = 0;
        private long addressS50B2P1T1 = 0;
        private long addressS50B2P1T2 = 0;
        private long addressS50B2P1T3 = 0;
        private long addressS50B3P1T1 = 0;
        private long addressS50B3P1T2 = 0;
        private long addressS50B3P1T3 = 0;
        private long addressS50B4P1T1 = 0;
        private long addressS50B4P1T2 = 0;
        private long addressS50B4P1T3 = 0;
        private long addressS50B5P1T1 = 0;
        private long addressS50B5P1T2 = 0;
        private long addressS50B5P1T3 = 0;
        private long addressS50B1P2T1 = 0;
        private long addressS50B1P2T2 = 0;
        private long addressS50B1P2T3 = 0;
        private long addressS50B2P2T1 = 0;
        private long addressS50B2P2T2 = 0;
        private long addressS50B2P2T3 = 0;
        private long addressS50B3P2T1 = 0;
        private long addressS50B3P2T2 = 0;
        private long addressS50B3P2T3 = 0;
        private long addressS50B4P2T1 = 0;
        private long addressS50B4P2T2 = 0;
        private long addressS50B4P2T3 = 0;
        private long addressS50B5P2T1 = 0;
        private long addressS50B5P2T2 = 0;
        private long addressS50B5P2T3 = 0;
        private long addressS50B6P2T1 = 0;
        private long addressS50B6P2T2 = 0;
        private long addressS50B6P2T3 = 0;
        private long addressS50B7P2T1 = 0;
        private long addressS50B7P2T2 = 0;
        private long addressS50B7P2T3 = 0;
        /// <summary>
        /// S51 is P1 only with B1 and B2, six fields, matching S33.
        /// </summary>
        private long addressS51B1P1T1 = 0;
        private long addressS51B1P1T2 = 0;
        private long addressS51B1P1T3 = 0;
        private long addressS51B2P1T1 = 0;
        private long addressS51B2P1T2 = 0;
        private long addressS51B2P1T3 = 0;
        /// <summary>
        /// S52 is P1 only, B1 to B4, 12 fields, 96 bytes per form.
        /// </summary>
        private long addressS52B1P1T1 = 0;
        private long addressS52B1P1T2 = 0;
        private long addressS52B1P1T3 = 0;
        private long addressS52B2P1T1 = 0;
        private long addressS52B2P1T2 = 0;
        private long addressS52B2P1T3 = 0;
        private long addressS52B3P1T1 = 0;
        private long addressS52B3P1T2 = 0;
        private long addressS52B3P1T3 = 0;
        private long addressS52B4P1T1 = 0;
        private long addressS52B4P1T2 = 0;
        private long addressS52B4P1T3 = 0;
        /// <summary>
        /// S53 holds 33 fields: P1 with B1 to B4 (12) and P2 with B1 to B7 (21). Its P2 block has
        /// more B values than its P1 block, the reverse of groups such as S58.
        /// </summary>
        private long addressS53B1P1T1 = 0;
        private long addressS53B1P1T2 = 0;
        private long addressS53B1P1T3 = 0;
        private long addressS53B2P1T1 = 0;
        private long addressS53B2P1T2 = 0;
        private long addressS53B2P1T3 = 0;
        private long addressS53B3P1T1 = 0;
        private long addressS53B3P1T2 = 0;
        private long addressS53B3P1T3 = 0;
        private long addressS53B4P1T1 = 0;
        private long addressS53B4P1T2 = 0;
        private long addressS53B4P1T3 = 0;
        private long addressS53B1P2T1 = 0;
        private long addressS53B1P2T2 = 0;
        private long addressS53B1P2T3 = 0;
        private long addressS53B2P2T1 = 0;
        private long addressS53B2P2T2 = 0;
        private long addressS53B2P2T3 = 0;
        private long addressS53B3P2T1 = 0;
        private long addressS53B3P2T2 = 0;
        private long addressS53B3P2T3 = 0;
        private long addressS53B4P2T1 = 0;
        private long addressS53B4P2T2 = 0;
        private long addressS53B4P2T3 = 0;
        private long addressS53B5P2T1 = 0;
        private long addressS53B5P2T2 = 0;
        private long addressS53B5P2T3 = 0;
        private long addressS53B6P2T1 = 0;
        private long addressS53B6P2T2 = 0;
        private long addressS53B6P2T3 = 0;
        private long addressS53B7P2T1 = 0;
        private long addressS53B7P2T2 = 0;
        private long addressS53B7P2T3 = 0;
        /// <summary>
        /// S57 holds 42 fields: P1 with B1 to B7 (21) and P2 with B1 to B7 (21), the even split it
        /// shares with S40, S42 and S81.
        /// </summary>
        private long addressS57B1P1T1 = 0;
        private long addressS57B1P1T2 = 0;
        private long addressS57B1P1T3 = 0;
        private long addressS57B2P1T1 = 0;
        private long addressS57B2P1T2 = 0;
        private long addressS57B2P1T3 = 0;
        private long addressS57B3P1T1 = 0;
        private long addressS57B3P1T2 = 0;
        private long addressS57B3P1T3 = 0;
        private long addressS57B4P1T1 = 0;
        private long addressS57B4P1T2 = 0;
        private long addressS57B4P1T3 = 0;
        private long addressS57B5P1T1 = 0;
        private long addressS57B5P1T2 = 0;
        private long addressS57B5P1T3 = 0;
        private long addressS57B6P1T1 = 0;
        private long addressS57B6P1T2 = 0;
        private long addressS57B6P1T3 = 0;
        private long addressS57B7P1T1 = 0;
        private long addressS57B7P1T2 = 0;
        private long addressS57B7P1T3 = 0;
        private long addressS57B1P2T1 = 0;
        private long addressS57B1P2T2 = 0;
        private long addressS57B1P2T3 = 0;
        private long addressS57B2P2T1 = 0;
        private long addressS57B2P2T2 = 0;
        private long addressS57B2P2T3 = 0;
        private long addressS57B3P2T1 = 0;
        private long addressS57B3P2T2 = 0;
        private long addressS57B3P2T3 = 0;
        private long addressS57B4P2T1 = 0;
        private long addressS57B4P2T2 = 0;
        private long addressS57B4P2T3 = 0;
        private long addressS57B5P2T1 = 0;
        private long addressS57B5P2T2 = 0;
        private long addressS57B5P2T3 = 0;
        private long addressS57B6P2T1 = 0;
        private long addressS57B6P2T2 = 0;
        private long addressS57B6P2T3 = 0;
        private long addressS57B7P2T1 = 0;
        private long addressS57B7P2T2 = 0;
        private long addressS57B7P2T3 = 0;
        /// <summary>
        /// S58 holds 57 fields: P1 with B1 to B12 (36) and P2 with B1 to B7 (21). It has the same
        /// total as S1, S29, S59 and S66, but each of those splits it differently between P1 and
        /// P2.
        /// </summary>
        private long addressS58B1P1T1 = 0;
        private long addressS58B1P1T2 = 0;
        private long addressS58B1P1T3 = 0;
        private long addressS58B2P1T1 = 0;
        private long addressS58B2P1T2 = 0;
        private long addressS58B2P1T3 = 0;
        private long addressS58B3P1T1 = 0;
        private long addressS58B3P1T2 = 0;
        private long addressS58B3P1T3 = 0;
        private long addressS58B4P1T1 = 0;
        private long addressS58B4P1T2 = 0;
        private long addressS58B4P1T3 = 0;
        private long addressS58B5P1T1 = 0;
        private long addressS58B5P1T2 = 0;
        private long addressS58B5P1T3 = 0;
        private long addressS58B6P1T1 = 0;
        private long addressS58B6P1T2 = 0;
        private long addressS58B6P1T3 = 0;
        private long addressS58B7P1T1 = 0;
        private long addressS58B7P1T2 = 0;
        private long addressS58B7P1T3 = 0;
        private long addressS58B8P1T1 = 0;
        private long addressS58B8P1T2 = 0;
        private long addressS58B8P1T3 = 0;
        private long addressS58B9P1T1 = 0;
        private long addressS58B9P1T2 = 0;
        private long addressS58B9P1T3 = 0;
        private long addressS58B10P1T1 = 0;
        private long addressS58B10P1T2 = 0;
        private long addressS58B10P1T3 = 0;
        private long addressS58B11P1T1 = 0;
        private long addressS58B11P1T2 = 0;
        private long addressS58B11P1T3 = 0;
        private long addressS58B12P1T1 = 0;
        private long addressS58B12P1T2 = 0;
        private long addressS58B12P1T3 = 0;
        /// <summary>
        /// S58's P2 block, B1 to B7, 21 fields after a P1 run of 36; P1 and P2 here have different
        /// B ranges.
        /// </summary>
        private long addressS58B1P2T1 = 0;
        private long addressS58B1P2T2 = 0;
        private long addressS58B1P2T3 = 0;
        private long addressS58B2P2T1 = 0;
        private long addressS58B2P2T2 = 0;
        private long addressS58B2P2T3 = 0;
        private long addressS58B3P2T1 = 0;
        private long addressS58B3P2T2 = 0;
        private long addressS58B3P2T3 = 0;
        private long addressS58B4P2T1 = 0;
        private long addressS58B4P2T2 = 0;
        private long addressS58B4P2T3 = 0;
        private long addressS58B5P2T1 = 0;
        private long addressS58B5P2T2 = 0;
        private long addressS58B5P2T3 = 0;
        private long addressS58B6P2T1 = 0;
        private long addressS58B6P2T2 = 0;
        private long addressS58B6P2T3 = 0;
        private long addressS58B7P2T1 = 0;
        private long addressS58B7P2T2 = 0;
        private long addressS58B7P2T3 = 0;
        /// <summary>
        /// S59 holds 57 fields: P1 with B1 to B4 (12) and P2 with B1 to B15 (45), the same split as
        /// S29.
        /// </summary>
        private long addressS59B1P1T1 = 0;
        private long addressS59B1P1T2 = 0;
        private long addressS59B1P1T3 = 0;
        private long addressS59B2P1T1 = 0;
        private long addressS59B2P1T2 = 0;
        private long addressS59B2P1T3 = 0;
        private long addressS59B3P1T1 = 0;
        private long addressS59B3P1T2 = 0;
        private long addressS59B3P1T3 = 0;
        private long addressS59B4P1T1 = 0;
        private long addressS59B4P1T2 = 0;
        private long addressS59B4P1T3 = 0;
        private long addressS59B1P2T1 = 0;
        private long addressS59B1P2T2 = 0;
        private long addressS59B1P2T3 = 0;
        private long addressS59B2P2T1 = 0;
        private long addressS59B2P2T2 = 0;
        private long addressS59B2P2T3 = 0;
        private long addressS59B3P2T1 = 0;
        private long addressS59B3P2T2 = 0;
        private long addressS59B3P2T3 = 0;
        private long addressS59B4P2T1 = 0;
        private long addressS59B4P2T2 = 0;
        private long addressS59B4P2T3 = 0;
        private long addressS59B5P2T1 = 0;
        private long addressS59B5P2T2 = 0;
        private long addressS59B5P2T3 = 0;
        private long addressS59B6P2T1 = 0;
        private long addressS59B6P2T2 = 0;
        private long addressS59B6P2T3 = 0;
        private long addressS59B7P2T1 = 0;
        private long addressS59B7P2T2 = 0;
        private long addressS59B7P2T3 = 0;
        private long addressS59B8P2T1 = 0;
        private long addressS59B8P2T2 = 0;
        private long addressS59B8P2T3 = 0;
        private long addressS59B9P2T1 = 0;
        private long addressS59B9P2T2 = 0;
        private long addressS59B9P2T3 = 0;
        private long addressS59B10P2T1 = 0;
        private long addressS59B10P2T2 = 0;
        private long addressS59B10P2T3 = 0;
        private long addressS59B11P2T1 = 0;
        private long addressS59B11P2T2 = 0;
        private long addressS59B11P2T3 = 0;
        private long addressS59B12P2T1 = 0;
        private long addressS59B12P2T2 = 0;
        private long addressS59B12P2T3 = 0;
        private long addressS59B13P2T1 = 0;
        private long addressS59B13P2T2 = 0;
        private long addressS59B13P2T3 = 0;
        private long addressS59B14P2T1 = 0;
        private long addressS59B14P2T2 = 0;
        private long addressS59B14P2T3 = 0;
        private long addressS59B15P2T1 = 0;
        private long addressS59B15P2T2 = 0;
        private long addressS59B15P2T3 = 0;
        /// <summary>
        /// S60 is P1 only, B1 to B8, 24 fields, the same shape as S41 and S71.
        /// </summary>
        private long addressS60B1P1T1 = 0;
        private long addressS60B1P1T2 = 0;
        private long addressS60B1P1T3 = 0;
        private long addressS60B2P1T1 = 0;
        private long addressS60B2P1T2 = 0;
        private long addressS60B2P1T3 = 0;
        private long addressS60B3P1T1 = 0;
        private long addressS60B3P1T2 = 0;
        private long addressS60B3P1T3 = 0;
        private long addressS60B4P1T1 = 0;
        private long addressS60B4P1T2 = 0;
        private long addressS60B4P1T3 = 0;
        private long addressS60B5P1T1 = 0;
        private long addressS60B5P1T2 = 0;
        private long addressS60B5P1T3 = 0;
        private long addressS60B6P1T1 = 0;
        private long addressS60B6P1T2 = 0;
        private long addressS60B6P1T3 = 0;
        private long addressS60B7P1T1 = 0;
        private long addressS60B7P1T2 = 0;
        private long addressS60B7P1T3 = 0;
        private long addressS60B8P1T1 = 0;
        private long addressS60B8P1T2 = 0;
        private long addressS60B8P1T3 = 0;
        /// <summary>
        /// S61 holds 63 fields: P1 with B1 to B14 (42) and P2 with B1 to B7 (21). B14 is the
        /// highest B reached under P1 in any group.
        /// </summary>
        private long addressS61B1P1T1 = 0;
        private long addressS61B1P1T2 = 0;
        private long addressS61B1P1T3 = 0;
        private long addressS61B2P1T1 = 0;
        private long addressS61B2P1T2 = 0;
        private long addressS61B2P1T3 = 0;
        private long addressS61B3P1T1 = 0;
        private long addressS61B3P1T2 = 0;
        private long addressS61B3P1T3 = 0;
        private long addressS61B4P1T1 = 0;
        private long addressS61B4P1T2 = 0;
        private long addressS61B4P1T3 = 0;
        private long addressS61B5P1T1 = 0;
        private long addressS61B5P1T2 = 0;
        private long addressS61B5P1T3 = 0;
        private long addressS61B6P1T1 = 0;
        private long addressS61B6P1T2 = 0;
        private long addressS61B6P1T3 = 0;
        private long addressS61B7P1T1 = 0;
        private long addressS61B7P1T2 = 0;
        private long addressS61B7P1T3 = 0;
        private long addressS61B8P1T1 = 0;
        private long addressS61B8P1T2 = 0;
        private long addressS61B8P1T3 = 0;
        private long addressS61B9P1T1 = 0;
        private long addressS61B9P1T2 = 0;
        private long addressS61B9P1T3 = 0;
        private long addressS61B10P1T1 = 0;
        private long addressS61B10P1T2 = 0;
        private long addressS61B10P1T3 = 0;
        private long addressS61B11P1T1 = 0;
        private long addressS61B11P1T2 = 0;
        private long addressS61B11P1T3 = 0;
        private long addressS61B12P1T1 = 0;
        private long addressS61B12P1T2 = 0;
        private long addressS61B12P1T3 = 0;
        private long addressS61B13P1T1 = 0;
        private long addressS61B13P1T2 = 0;
        private long addressS61B13P1T3 = 0;
        private long addressS61B14P1T1 = 0;
        private long addressS61B14P1T2 = 0;
        private long addressS61B14P1T3 = 0;
        /// <summary>
        /// S61's P2 block, B1 to B7, the shortest run of this group: 21 fields against 42 under P1.
        /// </summary>
        private long addressS61B1P2T1 = 0;
        private long addressS61B1P2T2 = 0;
        private long addressS61B1P2T3 = 0;
        private long addressS61B2P2T1 = 0;
        private long addressS61B2P2T2 = 0;
        private long addressS61B2P2T3 = 0;
        private long addressS61B3P2T1 = 0;
        private long addressS61B3P2T2 = 0;
        private long addressS61B3P2T3 = 0;
        private long addressS61B4P2T1 = 0;
        private long addressS61B4P2T2 = 0;
        private long addressS61B4P2T3 = 0;
        private long addressS61B5P2T1 = 0;
        private long addressS61B5P2T2 = 0;
        private long addressS61B5P2T3 = 0;
        private long addressS61B6P2T1 = 0;
        private long addressS61B6P2T2 = 0;
        private long addressS61B6P2T3 = 0;
        private long addressS61B7P2T1 = 0;
        private long addressS61B7P2T2 = 0;
        private long addressS61B7P2T3 = 0;
        /// <summary>
        /// S63 is P1 only, B1 to B7, 21 fields, matching S6 and S44.
        /// </summary>
        private long addressS63B1P1T1 = 0;
        private long addressS63B1P1T2 = 0;
        private long addressS63B1P1T3 = 0;
        private long addressS63B2P1T1 = 0;
        private long addressS63B2P1T2 = 0;
        private long addressS63B2P1T3 = 0;
        private long addressS63B3P1T1 = 0;
        private long addressS63B3P1T2 = 0;
        private long addressS63B3P1T3 = 0;
        private long addressS63B4P1T1 = 0;
        private long addressS63B4P1T2 = 0;
        private long addressS63B4P1T3 = 0;
        private long addressS63B5P1T1 = 0;
        private long addressS63B5P1T2 = 0;
        private long addressS63B5P1T3 = 0;
        private long addressS63B6P1T1 = 0;
        private long addressS63B6P1T2 = 0;
        private long addressS63B6P1T3 = 0;
        private long addressS63B7P1T1 = 0;
        private long addressS63B7P1T2 = 0;
        private long addressS63B7P1T3 = 0;
        /// <summary>
        /// S65 is P1 only, B1 to B5, 15 fields, matching S17, S37 and S38.
        /// </summary>
        private long addressS65B1P1T1 = 0;
        private long addressS65B1P1T2 = 0;
        private long addressS65B1P1T3 = 0;
        private long addressS65B2P1T1 = 0;
        private long addressS65B2P1T2 = 0;
        private long addressS65B2P1T3 = 0;
        private long addressS65B3P1T1 = 0;
        private long addressS65B3P1T2 = 0;
        private long addressS65B3P1T3 = 0;
        private long addressS65B4P1T1 = 0;
        private long addressS65B4P1T2 = 0;
        private long addressS65B4P1T3 = 0;
        private long addressS65B5P1T1 = 0;
        private long addressS65B5P1T2 = 0;
        private long addressS65B5P1T3 = 0;
        /// <summary>
        /// S66 holds 57 fields: P1 with B1 to B6 (18) and P2 with B1 to B13 (39). S66 and S67 are
        /// the only groups whose P2 run stops at B13.
        /// </summary>
        private long addressS66B1P1T1 = 0;
        private long addressS66B1P1T2 = 0;
        private long addressS66B1P1T3 = 0;
        private long addressS66B2P1T1 = 0;
        private long addressS66B2P1T2 = 0;
        private long addressS66B2P1T3 = 0;
        private long addressS66B3P1T1 = 0;
        private long addressS66B3P1T2 = 0;
        private long addressS66B3P1T3 = 0;
        private long addressS66B4P1T1 = 0;
        private long addressS66B4P1T2 = 0;
        private long addressS66B4P1T3 = 0;
        private long addressS66B5P1T1 = 0;
        private long addressS66B5P1T2 = 0;
        private long addressS66B5P1T3 = 0;
        private long addressS66B6P1T1 = 0;
        private long addressS66B6P1T2 = 0;
        private long addressS66B6P1T3 = 0;
        /// <summary>
        /// S66's P2 run, B1 to B13, 13 × 3 = 39 fields or 312 bytes.
        /// </summary>
        private long addressS66B1P2T1 = 0;
        private long addressS66B1P2T2 = 0;
        private long addressS66B1P2T3 = 0;
        private long addressS66B2P2T1 = 0;
        private long addressS66B2P2T2 = 0;
        private long addressS66B2P2T3 = 0;
        private long addressS66B3P2T1 = 0;
        private long addressS66B3P2T2 = 0;
        private long addressS66B3P2T3 = 0;
        private long addressS66B4P2T1 = 0;
        private long addressS66B4P2T2 = 0;
        private long addressS66B4P2T3 = 0;
        private long addressS66B5P2T1 = 0;
        private long addressS66B5P2T2 = 0;
        private long addressS66B5P2T3 = 0;
        private long addressS66B6P2T1 = 0;
        private long addressS66B6P2T2 = 0;
        private long addressS66B6P2T3 = 0;
        private long addressS66B7P2T1 = 0;
        private long addressS66B7P2T2 = 0;
        private long addressS66B7P2T3 = 0;
        private long addressS66B8P2T1 = 0;
        private long addressS66B8P2T2 = 0;
        private long addressS66B8P2T3 = 0;
        private long addressS66B9P2T1 = 0;
        private long addressS66B9P2T2 = 0;
        private long addressS66B9P2T3 = 0;
        private long addressS66B10P2T1 = 0;
        private long addressS66B10P2T2 = 0;
        private long addressS66B10P2T3 = 0;
        private long addressS66B11P2T1 = 0;
        private long addressS66B11P2T2 = 0;
        private long addressS66B11P2T3 = 0;
        private long addressS66B12P2T1 = 0;
        private long addressS66B12P2T2 = 0;
        private long addressS66B12P2T3 = 0;
        private long addressS66B13P2T1 = 0;
        private long addressS66B13P2T2 = 0;
        private long addressS66B13P2T3 = 0;
        /// <summary>
        /// S67 holds 45 fields: P1 with only B1 and B2 (6) and P2 with B1 to B13 (39), the same P2
        /// range as S66.
        /// </summary>
        private long addressS67B1P1T1 = 0;
        private long addressS67B1P1T2 = 0;
        private long addressS67B1P1T3 = 0;
        private long addressS67B2P1T1 = 0;
        private long addressS67B2P1T2 = 0;
        private long addressS67B2P1T3 = 0;
        private long addressS67B1P2T1 = 0;
        private long addressS67B1P2T2 = 0;
        private long addressS67B1P2T3 = 0;
        private long addressS67B2P2T1 = 0;
        private long addressS67B2P2T2 = 0;
        private long addressS67B2P2T3 = 0;
        private long addressS67B3P2T1 = 0;
        private long addressS67B3P2T2 = 0;
        private long addressS67B3P2T3 = 0;
        private long addressS67B4P2T1 = 0;
        private long addressS67B4P2T2 = 0;
        private long addressS67B4P2T3 = 0;
        private long addressS67B5P2T1 = 0;
        private long addressS67B5P2T2 = 0;
        private long addressS67B5P2T3 = 0;
        private long addressS67B6P2T1 = 0;
        private long addressS67B6P2T2 = 0;
        private long addressS67B6P2T3 = 0;
        private long addressS67B7P2T1 = 0;
        private long addressS67B7P2T2 = 0;
        private long addressS67B7P2T3 = 0;
        private long addressS67B8P2T1 = 0;
        private long addressS67B8P2T2 = 0;
        private long addressS67B8P2T3 = 0;
        private long addressS67B9P2T1 = 0;
        private long addressS67B9P2T2 = 0;
        private long addressS67B9P2T3 = 0;
        private long addressS67B10P2T1 = 0;
        private long addressS67B10P2T2 = 0;
        private long addressS67B10P2T3 = 0;
        private long addressS67B11P2T1 = 0;
        private long addressS67B11P2T2 = 0;
        private long addressS67B11P2T3 = 0;
        private long addressS67B12P2T1 = 0;
        private long addressS67B12P2T2 = 0;
        private long addressS67B12P2T3 = 0;
        private long addressS67B13P2T1 = 0;
        private long addressS67B13P2T2 = 0;
        private long addressS67B13P2T3 = 0;
        /// <summary>
        /// S69 holds 30 fields: P1 with B1 to B3 (9) and P2 with B1 to B7 (21).
        /// </summary>
        private long addressS69B1P1T1 = 0;
        private long addressS69B1P1T2 = 0;
        private long addressS69B1P1T3 = 0;
        private long addressS69B2P1T1 = 0;
        private long addressS69B2P1T2 = 0;
        private long addressS69B2P1T3 = 0;
        private long addressS69B3P1T1 = 0;
        private long addressS69B3P1T2 = 0;
        private long addressS69B3P1T3 = 0;
        private long addressS69B1P2T1 = 0;
        private long addressS69B1P2T2 = 0;
        private long addressS69B1P2T3 = 0;
        private long addressS69B2P2T1 = 0;
        private long addressS69B2P2T2 = 0;
        private long addressS69B2P2T3 = 0;
        private long addressS69B3P2T1 = 0;
        private long addressS69B3P2T2 = 0;
        private long addressS69B3P2T3 = 0;
        private long addressS69B4P2T1 = 0;
        private long addressS69B4P2T2 = 0;
        private long addressS69B4P2T3 = 0;
        private long addressS69B5P2T1 = 0;
        private long addressS69B5P2T2 = 0;
        private long addressS69B5P2T3 = 0;
        private long addressS69B6P2T1 = 0;
        private long addressS69B6P2T2 = 0;
        private long addressS69B6P2T3 = 0;
        private long addressS69B7P2T1 = 0;
        private long addressS69B7P2T2 = 0;
        private long addressS69B7P2T3 = 0;
        /// <summary>
        /// S70 holds 51 fields: P1 with B1 to B10 (30) and P2 with B1 to B7 (21), 408 bytes per
        /// form.
        /// </summary>
        private long addressS70B1P1T1 = 0;
        private long addressS70B1P1T2 = 0;
        private long addressS70B1P1T3 = 0;
        private long addressS70B2P1T1 = 0;
        private long addressS70B2P1T2 = 0;
        private long addressS70B2P1T3 = 0;
        private long addressS70B3P1T1 = 0;
        private long addressS70B3P1T2 = 0;
        private long addressS70B3P1T3 = 0;
        private long addressS70B4P1T1 = 0;
        private long addressS70B4P1T2 = 0;
        private long addressS70B4P1T3 = 0;
        private long addressS70B5P1T1 = 0;
        private long addressS70B5P1T2 = 0;
        private long addressS70B5P1T3 = 0;
        private long addressS70B6P1T1 = 0;
        private long addressS70B6P1T2 = 0;
        private long addressS70B6P1T3 = 0;
        private long addressS70B7P1T1 = 0;
        private long addressS70B7P1T2 = 0;
        private long addressS70B7P1T3 = 0;
        private long addressS70B8P1T1 = 0;
        private long addressS70B8P1T2 = 0;
        private long addressS70B8P1T3 = 0;
        private long addressS70B9P1T1 = 0;
        private long addressS70B9P1T2 = 0;
        private long addressS70B9P1T3 = 0;
        private long addressS70B10P1T1 = 0;
        private long addressS70B10P1T2 = 0;
        private long addressS70B10P1T3 = 0;
        private long addressS70B1P2T1 = 0;
        private long addressS70B1P2T2 = 0;
        private long addressS70B1P2T3 = 0;
        private long addressS70B2P2T1 = 0;
        private long addressS70B2P2T2 = 0;
        private long addressS70B2P2T3 = 0;
        private long addressS70B3P2T1 = 0;
        private long addressS70B3P2T2 = 0;
        private long addressS70B3P2T3 = 0;
        private long addressS70B4P2T1 = 0;
        private long addressS70B4P2T2 = 0;
        private long addressS70B4P2T3 = 0;
        private long addressS70B5P2T1 = 0;
        private long addressS70B5P2T2 = 0;
        private long addressS70B5P2T3 = 0;
        private long addressS70B6P2T1 = 0;
        private long addressS70B6P2T2 = 0;
        private long addressS70B6P2T3 = 0;
        private long addressS70B7P2T1 = 0;
        private long addressS70B7P2T2 = 0;
        private long addressS70B7P2T3 = 0;
        /// <summary>
        /// S71 is P1 only, B1 to B8, 24 fields, the same shape as S41 and S60.
        /// </summary>
        private long addressS71B1P1T1 = 0;
        private long addressS71B1P1T2 = 0;
        private long addressS71B1P1T3 = 0;
        private long addressS71B2P1T1 = 0;
        private long addressS71B2P1T2 = 0;
        private long addressS71B2P1T3 = 0;
        private long addressS71B3P1T1 = 0;
        private long addressS71B3P1T2 = 0;
        private long addressS71B3P1T3 = 0;
        private long addressS71B4P1T1 = 0;
        private long addressS71B4P1T2 = 0;
        private long addressS71B4P1T3 = 0;
        private long addressS71B5P1T1 = 0;
        private long addressS71B5P1T2 = 0;
        private long addressS71B5P1T3 = 0;
        private long addressS71B6P1T1 = 0;
        private long addressS71B6P1T2 = 0;
        private long addressS71B6P1T3 = 0;
        private long addressS71B7P1T1 = 0;
        private long addressS71B7P1T2 = 0;
        private long addressS71B7P1T3 = 0;
        private long addressS71B8P1T1 = 0;
        private long addressS71B8P1T2 = 0;
        private long addressS71B8P1T3 = 0;
        /// <summary>
        /// S72 is the first group with P3 and P4. It holds 117 fields: P1 with B1 to B9 (27), then
        /// P2, P3 and P4 each with B1 to B10 (30 apiece), so 27 + 3 × 30 = 117, or 936 bytes per
        /// form. S75 has the same shape, and S73, S74 and S76 differ only in their P1 runs.
        /// </summary>
        private long addressS72B1P1T1 = 0;
        private long addressS72B1P1T2 = 0;
        private long addressS72B1P1T3 = 0;
        private long addressS72B2P1T1 = 0;
        private long addressS72B2P1T2 = 0;
        private long addressS72B2P1T3 = 0;
        private long addressS72B3P1T1 = 0;
        private long addressS72B3P1T2 = 0;
        private long addressS72B3P1T3 = 0;
        private long addressS72B4P1T1 = 0;
        private long addressS72B4P1T2 = 0;
        private long addressS72B4P1T3 = 0;
        private long addressS72B5P1T1 = 0;
        private long addressS72B5P1T2 = 0;
        private long addressS72B5P1T3 = 0;
        private long addressS72B6P1T1 = 0;
        private long addressS72B6P1T2 = 0;
        private long addressS72B6P1T3 = 0;
        private long addressS72B7P1T1 = 0;
        private long addressS72B7P1T2 = 0;
        private long addressS72B7P1T3 = 0;
        private long addressS72B8P1T1 = 0;
        private long addressS72B8P1T2 = 0;
        private long addressS72B8P1T3 = 0;
        private long addressS72B9P1T1 = 0;
        private long addressS72B9P1T2 = 0;
        private long addressS72B9P1T3 = 0;
        /// <summary>
        /// S72's P2 run, B1 to B10, 30 fields. From this point the P2, P3 and P4 runs of S72 have
        /// identical B ranges.
        /// </summary>
        private long addressS72B1P2T1 = 0;
        private long addressS72B1P2T2 = 0;
        private long addressS72B1P2T3 = 0;
        private long addressS72B2P2T1 = 0;
        private long addressS72B2P2T2 = 0;
        private long addressS72B2P2T3 = 0;
        private long addressS72B3P2T1 = 0;
        private long addressS72B3P2T2 = 0;
        private long addressS72B3P2T3 = 0;
        private long addressS72B4P2T1 = 0;
        private long addressS72B4P2T2 = 0;
        private long addressS72B4P2T3 = 0;
        private long addressS72B5P2T1 = 0;
        private long addressS72B5P2T2 = 0;
        private long addressS72B5P2T3 = 0;
        private long addressS72B6P2T1 = 0;
        private long addressS72B6P2T2 = 0;
        private long addressS72B6P2T3 = 0;
        private long addressS72B7P2T1 = 0;
        private long addressS72B7P2T2 = 0;
        private long addressS72B7P2T3 = 0;
        private long addressS72B8P2T1 = 0;
        private long addressS72B8P2T2 = 0;
        private long addressS72B8P2T3 = 0;
        private long addressS72B9P2T1 = 0;
        private long addressS72B9P2T2 = 0;
        private long addressS72B9P2T3 = 0;
        private long addressS72B10P2T1 = 0;
        private long addressS72B10P2T2 = 0;
        private long addressS72B10P2T3 = 0;
        /// <summary>
        /// S72's P3 run, B1 to B10. P3 fields appear only in S72 to S76, S82, S96, S103 and S104.
        /// </summary>
        private long addressS72B1P3T1 = 0;
        private long addressS72B1P3T2 = 0;
        private long addressS72B1P3T3 = 0;
        private long addressS72B2P3T1 = 0;
        private long addressS72B2P3T2 = 0;
        private long addressS72B2P3T3 = 0;
        private long addressS72B3P3T1 = 0;
        private long addressS72B3P3T2 = 0;
        private long addressS72B3P3T3 = 0;
        private long addressS72B4P3T1 = 0;
        private long addressS72B4P3T2 = 0;
        private long addressS72B4P3T3 = 0;
        private long addressS72B5P3T1 = 0;
        private long addressS72B5P3T2 = 0;
        private long addressS72B5P3T3 = 0;
        private long addressS72B6P3T1 = 0;
        private long addressS72B6P3T2 = 0;
        private long addressS72B6P3T3 = 0;
        private long addressS72B7P3T1 = 0;
        private long addressS72B7P3T2 = 0;
        private long addressS72B7P3T3 = 0;
        private long addressS72B8P3T1 = 0;
        private long addressS72B8P3T2 = 0;
        private long addressS72B8P3T3 = 0;
        private long addressS72B9P3T1 = 0;
        private long addressS72B9P3T2 = 0;
        private long addressS72B9P3T3 = 0;
        private long addressS72B10P3T1 = 0;
        private long addressS72B10P3T2 = 0;
        private long addressS72B10P3T3 = 0;
        /// <summary>
        /// S72's P4 run, B1 to B10. P4 fields appear only in S72 to S76; no other group goes past
        /// P3.
        /// </summary>
        private long addressS72B1P4T1 = 0;
        private long addressS72B1P4T2 = 0;
        private long addressS72B1P4T3 = 0;
        private long addressS72B2P4T1 = 0;
        private long addressS72B2P4T2 = 0;
        private long addressS72B2P4T3 = 0;
        private long addressS72B3P4T1 = 0;
        private long addressS72B3P4T2 = 0;
        private long addressS72B3P4T3 = 0;
        private long addressS72B4P4T1 = 0;
        private long addressS72B4P4T2 = 0;
        private long addressS72B4P4T3 = 0;
        private long addressS72B5P4T1 = 0;
        private long addressS72B5P4T2 = 0;
        private long addressS72B5P4T3 = 0;
        private long addressS72B6P4T1 = 0;
        private long addressS72B6P4T2 = 0;
        private long addressS72B6P4T3 = 0;
        private long addressS72B7P4T1 = 0;
        private long addressS72B7P4T2 = 0;
        private long addressS72B7P4T3 = 0;
        private long addressS72B8P4T1 = 0;
        private long addressS72B8P4T2 = 0;
        private long addressS72B8P4T3 = 0;
        private long addressS72B9P4T1 = 0;
        private long addressS72B9P4T2 = 0;
        private long addressS72B9P4T3 = 0;
        private long addressS72B10P4T1 = 0;
        private long addressS72B10P4T2 = 0;
        private long addressS72B10P4T3 = 0;
        /// <summary>
        /// S73 holds 102 fields: P1 with B1 to B4 (12), then P2, P3 and P4 each with B1 to B10 (30
        /// apiece), 12 + 90 = 102.
        /// </summary>
        private long addressS73B1P1T1 = 0;
        private long addressS73B1P1T2 = 0;
        private long addressS73B1P1T3 = 0;
        private long addressS73B2P1T1 = 0;
        private long addressS73B2P1T2 = 0;
        private long addressS73B2P1T3 = 0;
        private long addressS73B3P1T1 = 0;
        private long addressS73B3P1T2 = 0;
        private long addressS73B3P1T3 = 0;
        private long addressS73B4P1T1 = 0;
        private long addressS73B4P1T2 = 0;
        private long addressS73B4P1T3 = 0;
        private long addressS73B1P2T1 = 0;
        private long addressS73B1P2T2 = 0;
        private long addressS73B1P2T3 = 0;
        private long addressS73B2P2T1 = 0;
        private long addressS73B2P2T2 = 0;
        private long addressS73B2P2T3 = 0;
        private long addressS73B3P2T1 = 0;
        private long addressS73B3P2T2 = 0;
        private long addressS73B3P2T3 = 0;
        private long addressS73B4P2T1 = 0;
        private long addressS73B4P2T2 = 0;
        private long addressS73B4P2T3 = 0;
        private long addressS73B5P2T1 = 0;
        private long addressS73B5P2T2 = 0;
        private long addressS73B5P2T3 = 0;
        private long addressS73B6P2T1 = 0;
        private long addressS73B6P2T2 = 0;
        private long addressS73B6P2T3 = 0;
        private long addressS73B7P2T1 = 0;
        private long addressS73B7P2T2 = 0;
        private long addressS73B7P2T3 = 0;
        private long addressS73B8P2T1 = 0;
        private long addressS73B8P2T2 = 0;
        private long addressS73B8P2T3 = 0;
        private long addressS73B9P2T1 = 0;
        private long addressS73B9P2T2 = 0;
        private long addressS73B9P2T3 = 0;
        private long addressS73B10P2T1 = 0;
        private long addressS73B10P2T2 = 0;
        private long addressS73B10P2T3 = 0;
        /// <summary>
        /// S73's P3 run, B1 to B10, sits between its P2 and P4 runs of the same size, so the three
        /// runs can be matched field for field by B and T.
        /// </summary>
        private long addressS73B1P3T1 = 0;
        private long addressS73B1P3T2 = 0;
        private long addressS73B1P3T3 = 0;
        private long addressS73B2P3T1 = 0;
        private long addressS73B2P3T2 = 0;
        private long addressS73B2P3T3 = 0;
        private long addressS73B3P3T1 = 0;
        private long addressS73B3P3T2 = 0;
        private long addressS73B3P3T3 = 0;
        private long addressS73B4P3T1 = 0;
        private long addressS73B4P3T2 = 0;
        private long addressS73B4P3T3 = 0;
        private long addressS73B5P3T1 = 0;
        private long addressS73B5P3T2 = 0;
        private long addressS73B5P3T3 = 0;
        private long addressS73B6P3T1 = 0;
        private long addressS73B6P3T2 = 0;
        private long addressS73B6P3T3 = 0;
        private long addressS73B7P3T1 = 0;
        private long addressS73B7P3T2 = 0;
        private long addressS73B7P3T3 = 0;
        private long addressS73B8P3T1 = 0;
        private long addressS73B8P3T2 = 0;
        private long addressS73B8P3T3 = 0;
        private long addressS73B9P3T1 = 0;
        private long addressS73B9P3T2 = 0;
        private long addressS73B9P3T3 = 0;
        private long addressS73B10P3T1 = 0;
        private long addressS73B10P3T2 = 0;
        private long addressS73B10P3T3 = 0;
        private long addressS73B1P4T1 = 0;
        private long addressS73B1P4T2 = 0;
        private long addressS73B1P4T3 = 0;
        private long addressS73B2P4T1 = 0;
        private long addressS73B2P4T2 = 0;
        private long addressS73B2P4T3 = 0;
        private long addressS73B3P4T1 = 0;
        private long addressS73B3P4T2 = 0;
        private long addressS73B3P4T3 = 0;
        private long addressS73B4P4T1 = 0;
        private long addressS73B4P4T2 = 0;
        private long addressS73B4P4T3 = 0;
        private long addressS73B5P4T1 = 0;
        private long addressS73B5P4T2 = 0;
        private long addressS73B5P4T3 = 0;
        private long addressS73B6P4T1 = 0;
        private long addressS73B6P4T2 = 0;
        private long addressS73B6P4T3 = 0;
        private long addressS73B7P4T1 = 0;
        private long addressS73B7P4T2 = 0;
        private long addressS73B7P4T3 = 0;
        private long addressS73B8P4T1 = 0;
        private long addressS73B8P4T2 = 0;
        private long addressS73B8P4T3 = 0;
        private long addressS73B9P4T1 = 0;
        private long addressS73B9P4T2 = 0;
        private long addressS73B9P4T3 = 0;
        private long addressS73B10P4T1 = 0;
        private long addressS73B10P4T2 = 0;
        private long addressS73B10P4T3 = 0;
        /// <summary>
        /// S74 holds 99 fields: P1 with B1 to B3 (9), then P2, P3 and P4 each with B1 to B10 (30
        /// apiece), 9 + 90 = 99.
        /// </summary>
        private long addressS74B1P1T1 = 0;
        private long addressS74B1P1T2 = 0;
        private long addressS74B1P1T3 = 0;
        private long addressS74B2P1T1 = 0;
        private long addressS74B2P1T2 = 0;
        private long addressS74B2P1T3 = 0;
        private long addressS74B3P1T1 = 0;
        private long addressS74B3P1T2 = 0;
        private long addressS74B3P1T3 = 0;
        private long addressS74B1P2T1 = 0;
        private long addressS74B1P2T2 = 0;
        private long addressS74B1P2T3 = 0;
        private long addressS74B2P2T1 = 0;
        private long addressS74B2P2T2 = 0;
        private long addressS74B2P2T3 = 0;
        private long addressS74B3P2T1 = 0;
        private long addressS74B3P2T2 = 0;
        private long addressS74B3P2T3 = 0;
        private long addressS74B4P2T1 = 0;
        private long addressS74B4P2T2 = 0;
        private long addressS74B4P2T3 = 0;
        private long addressS74B5P2T1 = 0;
        private long addressS74B5P2T2 = 0;
        private long addressS74B5P2T3 = 0;
        private long addressS74B6P2T1 = 0;
        private long addressS74B6P2T2 = 0;
        private long addressS74B6P2T3 = 0;
        private long addressS74B7P2T1 = 0;
        private long addressS74B7P2T2 = 0;
        private long addressS74B7P2T3 = 0;
        private long addressS74B8P2T1 = 0;
        private long addressS74B8P2T2 = 0;
        private long addressS74B8P2T3 = 0;
        private long addressS74B9P2T1 = 0;
        private long addressS74B9P2T2 = 0;
        private long addressS74B9P2T3 = 0;
        private long addressS74B10P2T1 = 0;
        private long addressS74B10P2T2 = 0;
        private long addressS74B10P2T3 = 0;
        private long addressS74B1P3T1 = 0;
        private long addressS74B1P3T2 = 0;
        private long addressS74B1P3T3 = 0;
        private long addressS74B2P3T1 = 0;
        private long addressS74B2P3T2 = 0;
        private long addressS74B2P3T3 = 0;
        private long addressS74B3P3T1 = 0;
        private long addressS74B3P3T2 = 0;
        private long addressS74B3P3T3 = 0;
        private long addressS74B4P3T1 = 0;
        private long addressS74B4P3T2 = 0;
        private long addressS74B4P3T3 = 0;
        private long addressS74B5P3T1 = 0;
        private long addressS74B5P3T2 = 0;
        private long addressS74B5P3T3 = 0;
        private long addressS74B6P3T1 = 0;
        private long addressS74B6P3T2 = 0;
        private long addressS74B6P3T3 = 0;
        private long addressS74B7P3T1 = 0;
        private long addressS74B7P3T2 = 0;
        private long addressS74B7P3T3 = 0;
        private long addressS74B8P3T1 = 0;
        private long addressS74B8P3T2 = 0;
        private long addressS74B8P3T3 = 0;
        private long addressS74B9P3T1 = 0;
        private long addressS74B9P3T2 = 0;
        private long addressS74B9P3T3 = 0;
        private long addressS74B10P3T1 = 0;
        private long addressS74B10P3T2 = 0;
        private long addressS74B10P3T3 = 0;
        private long addressS74B1P4T1 = 0;
        private long addressS74B1P4T2 = 0;
        private long addressS74B1P4T3 = 0;
        private long addressS74B2P4T1 = 0;
        private long addressS74B2P4T2 = 0;
        private long addressS74B2P4T3 = 0;
        private long addressS74B3P4T1 = 0;
        private long addressS74B3P4T2 = 0;
        private long addressS74B3P4T3 = 0;
        private long addressS74B4P4T1 = 0;
        private long addressS74B4P4T2 = 0;
        private long addressS74B4P4T3 = 0;
        private long addressS74B5P4T1 = 0;
        private long addressS74B5P4T2 = 0;
        private long addressS74B5P4T3 = 0;
        private long addressS74B6P4T1 = 0;
        private long addressS74B6P4T2 = 0;
        private long addressS74B6P4T3 = 0;
        private long addressS74B7P4T1 = 0;
        private long addressS74B7P4T2 = 0;
        private long addressS74B7P4T3 = 0;
        private long addressS74B8P4T1 = 0;
        private long addressS74B8P4T2 = 0;
        private long addressS74B8P4T3 = 0;
        private long addressS74B9P4T1 = 0;
        private long addressS74B9P4T2 = 0;
        private long addressS74B9P4T3 = 0;
        private long addressS74B10P4T1 = 0;
        private long addressS74B10P4T2 = 0;
        private long addressS74B10P4T3 = 0;
        /// <summary>
        /// S75 holds 117 fields, the same shape as S72: P1 with B1 to B9 (27) and P2 to P4 each
        /// with B1 to B10. Together S72 and S75 take 234 fields, 1,872 bytes per form.
        /// </summary>
        private long addressS75B1P1T1 = 0;
        private long addressS75B1P1T2 = 0;
        private long addressS75B1P1T3 = 0;
        private long addressS75B2P1T1 = 0;
        private long addressS75B2P1T2 = 0;
        private long addressS75B2P1T3 = 0;
        private long addressS75B3P1T1 = 0;
        private long addressS75B3P1T2 = 0;
        private long addressS75B3P1T3 = 0;
        private long addressS75B4P1T1 = 0;
        private long addressS75B4P1T2 = 0;
        private long addressS75B4P1T3 = 0;
        private long addressS75B5P1T1 = 0;
        private long addressS75B5P1T2 = 0;
        private long addressS75B5P1T3 = 0;
        private long addressS75B6P1T1 = 0;
        private long addressS75B6P1T2 = 0;
        private long addressS75B6P1T3 = 0;
        private long addressS75B7P1T1 = 0;
        private long addressS75B7P1T2 = 0;
        private long addressS75B7P1T3 = 0;
        private long addressS75B8P1T1 = 0;
        private long addressS75B8P1T2 = 0;
        private long addressS75B8P1T3 = 0;
        private long addressS75B9P1T1 = 0;
        private long addressS75B9P1T2 = 0;
        private long addressS75B9P1T3 = 0;
        private long addressS75B1P2T1 = 0;
        private long addressS75B1P2T2 = 0;
        private long addressS75B1P2T3 = 0;
        private long addressS75B2P2T1 = 0;
        private long addressS75B2P2T2 = 0;
        private long addressS75B2P2T3 = 0;
        private long addressS75B3P2T1 = 0;
        private long addressS75B3P2T2 = 0;
        private long addressS75B3P2T3 = 0;
        private long addressS75B4P2T1 = 0;
        private long addressS75B4P2T2 = 0;
        private long addressS75B4P2T3 = 0;
        private long addressS75B5P2T1 = 0;
        private long addressS75B5P2T2 = 0;
        private long addressS75B5P2T3 = 0;
        private long addressS75B6P2T1 = 0;
        private long addressS75B6P2T2 = 0;
        private long addressS75B6P2T3 = 0;
        private long addressS75B7P2T1 = 0;
        private long addressS75B7P2T2 = 0;
        private long addressS75B7P2T3 = 0;
        private long addressS75B8P2T1 = 0;
        private long addressS75B8P2T2 = 0;
        private long addressS75B8P2T3 = 0;
        private long addressS75B9P2T1 = 0;
        private long addressS75B9P2T2 = 0;
        private long addressS75B9P2T3 = 0;
        private long addressS75B10P2T1 = 0;
        private long addressS75B10P2T2 = 0;
        private long addressS75B10P2T3 = 0;
        private long addressS75B1P3T1 = 0;
        private long addressS75B1P3T2 = 0;
        private long addressS75B1P3T3 = 0;
        private long addressS75B2P3T1 = 0;
        private long addressS75B2P3T2 = 0;
        private long addressS75B2P3T3 = 0;
        private long addressS75B3P3T1 = 0;
        private long addressS75B3P3T2 = 0;
        private long addressS75B3P3T3 = 0;
        private long addressS75B4P3T1 = 0;
        private long addressS75B4P3T2 = 0;
        private long addressS75B4P3T3 = 0;
        private long addressS75B5P3T1 = 0;
        private long addressS75B5P3T2 = 0;
        private long addressS75B5P3T3 = 0;
        private long addressS75B6P3T1 = 0;
        private long addressS75B6P3T2 = 0;
        private long addressS75B6P3T3 = 0;
        private long addressS75B7P3T1 = 0;
        private long addressS75B7P3T2 = 0;
        private long addressS75B7P3T3 = 0;
        private long addressS75B8P3T1 = 0;
        private long addressS75B8P3T2 = 0;
        private long addressS75B8P3T3 = 0;
        private long addressS75B9P3T1 = 0;
        private long addressS75B9P3T2 = 0;
        private long addressS75B9P3T3 = 0;
        private long addressS75B10P3T1 = 0;
        private long addressS75B10P3T2 = 0;
        private long addressS75B10P3T3 = 0;
        private long addressS75B1P4T1 = 0;
        private long addressS75B1P4T2 = 0;
        private long addressS75B1P4T3 = 0;
        private long addressS75B2P4T1 = 0;
        private long addressS75B2P4T2 = 0;
        private long addressS75B2P4T3 = 0;
        private long addressS75B3P4T1 = 0;
        private long addressS75B3P4T2 = 0;
        private long addressS75B3P4T3 = 0;
        private long addressS75B4P4T1 = 0;
        private long addressS75B4P4T2 = 0;
        private long addressS75B4P4T3 = 0;
        private long addressS75B5P4T1 = 0;
        private long addressS75B5P4T2 = 0;
        private long addressS75B5P4T3 = 0;
        private long addressS75B6P4T1 = 0;
        private long addressS75B6P4T2 = 0;
        private long addressS75B6P4T3 = 0;
        private long addressS75B7P4T1 = 0;
        private long addressS75B7P4T2 = 0;
        private long addressS75B7P4T3 = 0;
        private long addressS75B8P4T1 = 0;
        private long addressS75B8P4T2 = 0;
        private long addressS75B8P4T3 = 0;
        private long addressS75B9P4T1 = 0;
        private long addressS75B9P4T2 = 0;
        private long addressS75B9P4T3 = 0;
        private long addressS75B10P4T1 = 0;
        private long addressS75B10P4T2 = 0;
        private long addressS75B10P4T3 = 0;
        /// <summary>
        /// S76 holds 105 fields: P1 with B1 to B5 (15), then P2, P3 and P4 each with B1 to B10 (30
        /// apiece), 15 + 90 = 105.
        /// </summary>
        private long addressS76B1P1T1 = 0;
        private long addressS76B1P1T2 = 0;
        private long addressS76B1P1T3 = 0;
        private long addressS76B2P1T1 = 0;
        private long addressS76B2P1T2 = 0;
        private long addressS76B2P1T3 = 0;
        private long addressS76B3P1T1 = 0;
        private long addressS76B3P1T2 = 0;
        private long addressS76B3P1T3 = 0;
        private long addressS76B4P1T1 = 0;
        private long addressS76B4P1T2 = 0;
        private long addressS76B4P1T3 = 0;
        private long addressS76B5P1T1 = 0;
        private long addressS76B5P1T2 = 0;
        private long addressS76B5P1T3 = 0;
        private long addressS76B1P2T1 = 0;
        private long addressS76B1P2T2 = 0;
        private long addressS76B1P2T3 = 0;
        private long addressS76B2P2T1 = 0;
        private long addressS76B2P2T2 = 0;
        private long addressS76B2P2T3 = 0;
        private long addressS76B3P2T1 = 0;
        private long addressS76B3P2T2 = 0;
        private long addressS76B3P2T3 = 0;
        private long addressS76B4P2T1 = 0;
        private long addressS76B4P2T2 = 0;
        private long addressS76B4P2T3 = 0;
        private long addressS76B5P2T1 = 0;
        private long addressS76B5P2T2 = 0;
        private long addressS76B5P2T3 = 0;
        private long addressS76B6P2T1 = 0;
        private long addressS76B6P2T2 = 0;
        private long addressS76B6P2T3 = 0;
        private long addressS76B7P2T1 = 0;
        private long addressS76B7P2T2 = 0;
        private long addressS76B7P2T3 = 0;
        private long addressS76B8P2T1 = 0;
        private long addressS76B8P2T2 = 0;
        private long addressS76B8P2T3 = 0;
        private long addressS76B9P2T1 = 0;
        private long addressS76B9P2T2 = 0;
        private long addressS76B9P2T3 = 0;
        private long addressS76B10P2T1 = 0;
        private long addressS76B10P2T2 = 0;
        private long addressS76B10P2T3 = 0;
        private long addressS76B1P3T1 = 0;
        private long addressS76B1P3T2 = 0;
        private long addressS76B1P3T3 = 0;
        private long addressS76B2P3T1 = 0;
        private long addressS76B2P3T2 = 0;
        private long addressS76B2P3T3 = 0;
        private long addressS76B3P3T1 = 0;
        private long addressS76B3P3T2 = 0;
        private long addressS76B3P3T3 = 0;
        private long addressS76B4P3T1 = 0;
        private long addressS76B4P3T2 = 0;
        private long addressS76B4P3T3 = 0;
        private long addressS76B5P3T1 = 0;
        private long addressS76B5P3T2 = 0;
        private long addressS76B5P3T3 = 0;
        private long addressS76B6P3T1 = 0;
        private long addressS76B6P3T2 = 0;
        private long addressS76B6P3T3 = 0;
        private long addressS76B7P3T1 = 0;
        private long addressS76B7P3T2 = 0;
        private long addressS76B7P3T3 = 0;
        private long addressS76B8P3T1 = 0;
        private long addressS76B8P3T2 = 0;
        private long addressS76B8P3T3 = 0;
        private long addressS76B9P3T1 = 0;
        private long addressS76B9P3T2 = 0;
        private long addressS76B9P3T3 = 0;
        private long addressS76B10P3T1 = 0;
        private long addressS76B10P3T2 = 0;
        private long addressS76B10P3T3 = 0;
        private long addressS76B1P4T1 = 0;
        private long addressS76B1P4T2 = 0;
        private long addressS76B1P4T3 = 0;
        private long addressS76B2P4T1 = 0;
        private long addressS76B2P4T2 = 0;
        private long addressS76B2P4T3 = 0;
        private long addressS76B3P4T1 = 0;
        private long addressS76B3P4T2 = 0;
        private long addressS76B3P4T3 = 0;
        private long addressS76B4P4T1 = 0;
        private long addressS76B4P4T2 = 0;
        private long addressS76B4P4T3 = 0;
        private long addressS76B5P4T1 = 0;
        private long addressS76B5P4T2 = 0;
        private long addressS76B5P4T3 = 0;
        private long addressS76B6P4T1 = 0;
        private long addressS76B6P4T2 = 0;
        private long addressS76B6P4T3 = 0;
        private long addressS76B7P4T1 = 0;
        private long addressS76B7P4T2 = 0;
        private long addressS76B7P4T3 = 0;
        private long addressS76B8P4T1 = 0;
        private long addressS76B8P4T2 = 0;
        private long addressS76B8P4T3 = 0;
        private long addressS76B9P4T1 = 0;
        private long addressS76B9P4T2 = 0;
        private long addressS76B9P4T3 = 0;
        private long addressS76B10P4T1 = 0;
        private long addressS76B10P4T2 = 0;
        private long addressS76B10P4T3 = 0;
        /// <summary>
        /// S77 is P1 only, B1 to B10, 30 fields, the only P1-only group that reaches B10.
        /// </summary>
        private long addressS77B1P1T1 = 0;
        private long addressS77B1P1T2 = 0;
        private long addressS77B1P1T3 = 0;
        private long addressS77B2P1T1 = 0;
        private long addressS77B2P1T2 = 0;
        private long addressS77B2P1T3 = 0;
        private long addressS77B3P1T1 = 0;
        private long addressS77B3P1T2 = 0;
        private long addressS77B3P1T3 = 0;
        private long addressS77B4P1T1 = 0;
        private long addressS77B4P1T2 = 0;
        private long addressS77B4P1T3 = 0;
        private long addressS77B5P1T1 = 0;
        private long addressS77B5P1T2 = 0;
        private long addressS77B5P1T3 = 0;
        private long addressS77B6P1T1 = 0;
        private long addressS77B6P1T2 = 0;
        private long addressS77B6P1T3 = 0;
        private long addressS77B7P1T1 = 0;
        private long addressS77B7P1T2 = 0;
        private long addressS77B7P1T3 = 0;
        private long addressS77B8P1T1 = 0;
        private long addressS77B8P1T2 = 0;
        private long addressS77B8P1T3 = 0;
        private long addressS77B9P1T1 = 0;
        private long addressS77B9P1T2 = 0;
        private long addressS77B9P1T3 = 0;
        private long addressS77B10P1T1 = 0;
        private long addressS77B10P1T2 = 0;
        private long addressS77B10P1T3 = 0;
        /// <summary>
        /// S78 holds 54 fields: P1 with B1 to B11 (33) and P2 with B1 to B7 (21), the same split as
        /// S80.
        /// </summary>
        private long addressS78B1P1T1 = 0;
        private long addressS78B1P1T2 = 0;
        private long addressS78B1P1T3 = 0;
        private long addressS78B2P1T1 = 0;
        private long addressS78B2P1T2 = 0;
        private long addressS78B2P1T3 = 0;
        private long addressS78B3P1T1 = 0;
        private long addressS78B3P1T2 = 0;
        private long addressS78B3P1T3 = 0;
        private long addressS78B4P1T1 = 0;
        private long addressS78B4P1T2 = 0;
        private long addressS78B4P1T3 = 0;
        private long addressS78B5P1T1 = 0;
        private long addressS78B5P1T2 = 0;
        private long addressS78B5P1T3 = 0;
        private long addressS78B6P1T1 = 0;
        private long addressS78B6P1T2 = 0;
        private long addressS78B6P1T3 = 0;
        private long addressS78B7P1T1 = 0;
        private long addressS78B7P1T2 = 0;
        private long addressS78B7P1T3 = 0;
        private long addressS78B8P1T1 = 0;
        private long addressS78B8P1T2 = 0;
        private long addressS78B8P1T3 = 0;
        private long addressS78B9P1T1 = 0;
        private long addressS78B9P1T2 = 0;
        private long addressS78B9P1T3 = 0;
        private long addressS78B10P1T1 = 0;
        private long addressS78B10P1T2 = 0;
        private long addressS78B10P1T3 = 0;
        private long addressS78B11P1T1 = 0;
        private long addressS78B11P1T2 = 0;
        private long addressS78B11P1T3 = 0;
        private long addressS78B1P2T1 = 0;
        private long addressS78B1P2T2 = 0;
        private long addressS78B1P2T3 = 0;
        private long addressS78B2P2T1 = 0;
        private long addressS78B2P2T2 = 0;
        private long addressS78B2P2T3 = 0;
        private long addressS78B3P2T1 = 0;
        private long addressS78B3P2T2 = 0;
        private long addressS78B3P2T3 = 0;
        private long addressS78B4P2T1 = 0;
        private long addressS78B4P2T2 = 0;
        private long addressS78B4P2T3 = 0;
        private long addressS78B5P2T1 = 0;
        private long addressS78B5P2T2 = 0;
        private long addressS78B5P2T3 = 0;
        private long addressS78B6P2T1 = 0;
        private long addressS78B6P2T2 = 0;
        private long addressS78B6P2T3 = 0;
        private long addressS78B7P2T1 = 0;
        private long addressS78B7P2T2 = 0;
        private long addressS78B7P2T3 = 0;
        /// <summary>
        /// S79 has no P1 fields: its 45 fields are all under P2, B1 to B15. Code that assumes every
        /// S number starts at P1 would find no addressS79B1P1T1 to name.
        /// </summary>
        private long addressS79B1P2T1 = 0;
        private long addressS79B1P2T2 = 0;
        private long addressS79B1P2T3 = 0;
        private long addressS79B2P2T1 = 0;
        private long addressS79B2P2T2 = 0;
        private long addressS79B2P2T3 = 0;
        private long addressS79B3P2T1 = 0;
        private long addressS79B3P2T2 = 0;
        private long addressS79B3P2T3 = 0;
        private long addressS79B4P2T1 = 0;
        private long addressS79B4P2T2 = 0;
        private long addressS79B4P2T3 = 0;
        private long addressS79B5P2T1 = 0;
        private long addressS79B5P2T2 = 0;
        private long addressS79B5P2T3 = 0;
        private long addressS79B6P2T1 = 0;
        private long addressS79B6P2T2 = 0;
        private long addressS79B6P2T3 = 0;
        private long addressS79B7P2T1 = 0;
        private long addressS79B7P2T2 = 0;
        private long addressS79B7P2T3 = 0;
        private long addressS79B8P2T1 = 0;
        private long addressS79B8P2T2 = 0;
        private long addressS79B8P2T3 = 0;
        private long addressS79B9P2T1 = 0;
        private long addressS79B9P2T2 = 0;
        private long addressS79B9P2T3 = 0;
        private long addressS79B10P2T1 = 0;
        private long addressS79B10P2T2 = 0;
        private long addressS79B10P2T3 = 0;
        private long addressS79B11P2T1 = 0;
        private long addressS79B11P2T2 = 0;
        private long addressS79B11P2T3 = 0;
        private long addressS79B12P2T1 = 0;
        private long addressS79B12P2T2 = 0;
        private long addressS79B12P2T3 = 0;
        private long addressS79B13P2T1 = 0;
        private long addressS79B13P2T2 = 0;
        private long addressS79B13P2T3 = 0;
        private long addressS79B14P2T1 = 0;
        private long addressS79B14P2T2 = 0;
        private long addressS79B14P2T3 = 0;
        private long addressS79B15P2T1 = 0;
        private long addressS79B15P2T2 = 0;
        private long addressS79B15P2T3 = 0;
        /// <summary>
        /// S80 holds 54 fields: P1 with B1 to B11 (33) and P2 with B1 to B7 (21), matching S78.
        /// </summary>
        private long addressS80B1P1T1 = 0;
        private long addressS80B1P1T2 = 0;
        private long addressS80B1P1T3 = 0;
        private long addressS80B2P1T1 = 0;
        private long addressS80B2P1T2 = 0;
        private long addressS80B2P1T3 = 0;
        private long addressS80B3P1T1 = 0;
        private long addressS80B3P1T2 = 0;
        private long addressS80B3P1T3 = 0;
        private long addressS80B4P1T1 = 0;
        private long addressS80B4P1T2 = 0;
        private long addressS80B4P1T3 = 0;
        private long addressS80B5P1T1 = 0;
        private long addressS80B5P1T2 = 0;
        private long addressS80B5P1T3 = 0;
        private long addressS80B6P1T1 = 0;
        private long addressS80B6P1T2 = 0;
        private long addressS80B6P1T3 = 0;
        private long addressS80B7P1T1 = 0;
        private long addressS80B7P1T2 = 0;
        private long addressS80B7P1T3 = 0;
        private long addressS80B8P1T1 = 0;
        private long addressS80B8P1T2 = 0;
        private long addressS80B8P1T3 = 0;
        private long addressS80B9P1T1 = 0;
        private long addressS80B9P1T2 = 0;
        private long addressS80B9P1T3 = 0;
        private long addressS80B10P1T1 = 0;
        private long addressS80B10P1T2 = 0;
        private long addressS80B10P1T3 = 0;
        private long addressS80B11P1T1 = 0;
        private long addressS80B11P1T2 = 0;
        private long addressS80B11P1T3 = 0;
        private long addressS80B1P2T1 = 0;
        private long addressS80B1P2T2 = 0;
        private long addressS80B1P2T3 = 0;
        private long addressS80B2P2T1 = 0;
        private long addressS80B2P2T2 = 0;
        private long addressS80B2P2T3 = 0;
        private long addressS80B3P2T1 = 0;
        private long addressS80B3P2T2 = 0;
        private long addressS80B3P2T3 = 0;
        private long addressS80B4P2T1 = 0;
        private long addressS80B4P2T2 = 0;
        private long addressS80B4P2T3 = 0;
        private long addressS80B5P2T1 = 0;
        private long addressS80B5P2T2 = 0;
        private long addressS80B5P2T3 = 0;
        private long addressS80B6P2T1 = 0;
        private long addressS80B6P2T2 = 0;
        private long addressS80B6P2T3 = 0;
        private long addressS80B7P2T1 = 0;
        private long addressS80B7P2T2 = 0;
        private long addressS80B7P2T3 = 0;
        /// <summary>
        /// S81 holds 42 fields: P1 with B1 to B7 (21) and P2 with B1 to B7 (21), the even split
        /// shared with S40, S42 and S57.
        /// </summary>
        private long addressS81B1P1T1 = 0;
        private long addressS81B1P1T2 = 0;
        private long addressS81B1P1T3 = 0;
        private long addressS81B2P1T1 = 0;
        private long addressS81B2P1T2 = 0;
        private long addressS81B2P1T3 = 0;
        private long addressS81B3P1T1 = 0;
        private long addressS81B3P1T2 = 0;
        private long addressS81B3P1T3 = 0;
        private long addressS81B4P1T1 = 0;
        private long addressS81B4P1T2 = 0;
        private long addressS81B4P1T3 = 0;
        private long addressS81B5P1T1 = 0;
        private long addressS81B5P1T2 = 0;
        private long addressS81B5P1T3 = 0;
        private long addressS81B6P1T1 = 0;
        private long addressS81B6P1T2 = 0;
        private long addressS81B6P1T3 = 0;
        private long addressS81B7P1T1 = 0;
        private long addressS81B7P1T2 = 0;
        private long addressS81B7P1T3 = 0;
        private long addressS81B1P2T1 = 0;
        private long addressS81B1P2T2 = 0;
        private long addressS81B1P2T3 = 0;
        private long addressS81B2P2T1 = 0;
        private long addressS81B2P2T2 = 0;
        private long addressS81B2P2T3 = 0;
        private long addressS81B3P2T1 = 0;
        private long addressS81B3P2T2 = 0;
        private long addressS81B3P2T3 = 0;
        private long addressS81B4P2T1 = 0;
        private long addressS81B4P2T2 = 0;
        private long addressS81B4P2T3 = 0;
        private long addressS81B5P2T1 = 0;
        private long addressS81B5P2T2 = 0;
        private long addressS81B5P2T3 = 0;
        private long addressS81B6P2T1 = 0;
        private long addressS81B6P2T2 = 0;
        private long addressS81B6P2T3 = 0;
        private long addressS81B7P2T1 = 0;
        private long addressS81B7P2T2 = 0;
        private long addressS81B7P2T3 = 0;
        /// <summary>
        /// S82 holds 69 fields: P1 with B1 to B3 (9), then P2 and P3 each with B1 to B10 (30
        /// apiece), 9 + 60 = 69. It goes up to P3 but has no P4, unlike S72 to S76.
        /// </summary>
        private long addressS82B1P1T1 = 0;
        private long addressS82B1P1T2 = 0;
        private long addressS82B1P1T3 = 0;
        private long addressS82B2P1T1 = 0;
        private long addressS82B2P1T2 = 0;
        private long addressS82B2P1T3 = 0;
        private long addressS82B3P1T1 = 0;
        private long addressS82B3P1T2 = 0;
        private long addressS82B3P1T3 = 0;
        private long addressS82B1P2T1 = 0;
        private long addressS82B1P2T2 = 0;
        private long addressS82B1P2T3 = 0;
        private long addressS82B2P2T1 = 0;
        private long addressS82B2P2T2 = 0;
        private long addressS82B2P2T3 = 0;
        private long addressS82B3P2T1 = 0;
        private long addressS82B3P2T2 = 0;
        private long addressS82B3P2T3 = 0;
        private long addressS82B4P2T1 = 0;
        private long addressS82B4P2T2 = 0;
        private long addressS82B4P2T3 = 0;
        private long addressS82B5P2T1 = 0;
        private long addressS82B5P2T2 = 0;
        private long addressS82B5P2T3 = 0;
        private long addressS82B6P2T1 = 0;
        private long addressS82B6P2T2 = 0;
        private long addressS82B6P2T3 = 0;
        private long addressS82B7P2T1 = 0;
        private long addressS82B7P2T2 = 0;
        private long addressS82B7P2T3 = 0;
        private long addressS82B8P2T1 = 0;
        private long addressS82B8P2T2 = 0;
        private long addressS82B8P2T3 = 0;
        private long addressS82B9P2T1 = 0;
        private long addressS82B9P2T2 = 0;
        private long addressS82B9P2T3 = 0;
        private long addressS82B10P2T1 = 0;
        private long addressS82B10P2T2 = 0;
        private long addressS82B10P2T3 = 0;
        private long addressS82B1P3T1 = 0;
        private long addressS82B1P3T2 = 0;
        private long addressS82B1P3T3 = 0;
        private long addressS82B2P3T1 = 0;
        private long addressS82B2P3T2 = 0;
        private long addressS82B2P3T3 = 0;
        private long addressS82B3P3T1 = 0;
        private long addressS82B3P3T2 = 0;
        private long addressS82B3P3T3 = 0;
        private long addressS82B4P3T1 = 0;
        private long addressS82B4P3T2 = 0;
        private long addressS82B4P3T3 = 0;
        private long addressS82B5P3T1 = 0;
        private long addressS82B5P3T2 = 0;
        private long addressS82B5P3T3 = 0;
        private long addressS82B6P3T1 = 0;
        private long addressS82B6P3T2 = 0;
        private long addressS82B6P3T3 = 0;
        private long addressS82B7P3T1 = 0;
        private long addressS82B7P3T2 = 0;
        private long addressS82B7P3T3 = 0;
        private long addressS82B8P3T1 = 0;
        private long addressS82B8P3T2 = 0;
        private long addressS82B8P3T3 = 0;
        private long addressS82B9P3T1 = 0;
        private long addressS82B9P3T2 = 0;
        private long addressS82B9P3T3 = 0;
        private long addressS82B10P3T1 = 0;
        private long addressS82B10P3T2 = 0;
        private long addressS82B10P3T3 = 0;
        /// <summary>
        /// S96 has only P3 fields: B1 to B15, 45 in all. It is the only group whose P3 run reaches
        /// B15, and the only one that starts at P3.
        /// </summary>
        private long addressS96B1P3T1 = 0;
        private long addressS96B1P3T2 = 0;
        private long addressS96B1P3T3 = 0;
        private long addressS96B2P3T1 = 0;
        private long addressS96B2P3T2 = 0;
        private long addressS96B2P3T3 = 0;
        private long addressS96B3P3T1 = 0;
        private long addressS96B3P3T2 = 0;
        private long addressS96B3P3T3 = 0;
        private long addressS96B4P3T1 = 0;
        private long addressS96B4P3T2 = 0;
        private long addressS96B4P3T3 = 0;
        private long addressS96B5P3T1 = 0;
        private long addressS96B5P3T2 = 0;
        private long addressS96B5P3T3 = 0;
        private long addressS96B6P3T1 = 0;
        private long addressS96B6P3T2 = 0;
        private long addressS96B6P3T3 = 0;
        private long addressS96B7P3T1 = 0;
        private long addressS96B7P3T2 = 0;
        private long addressS96B7P3T3 = 0;
        private long addressS96B8P3T1 = 0;
        private long addressS96B8P3T2 = 0;
        private long addressS96B8P3T3 = 0;
        private long addressS96B9P3T1 = 0;
        private long addressS96B9P3T2 = 0;
        private long addressS96B9P3T3 = 0;
        private long addressS96B10P3T1 = 0;
        private long addressS96B10P3T2 = 0;
        private long addressS96B10P3T3 = 0;
        private long addressS96B11P3T1 = 0;
        private long addressS96B11P3T2 = 0;
        private long addressS96B11P3T3 = 0;
        private long addressS96B12P3T1 = 0;
        private long addressS96B12P3T2 = 0;
        private long addressS96B12P3T3 = 0;
        private long addressS96B13P3T1 = 0;
        private long addressS96B13P3T2 = 0;
        private long addressS96B13P3T3 = 0;
        private long addressS96B14P3T1 = 0;
        private long addressS96B14P3T2 = 0;
        private long addressS96B14P3T3 = 0;
        private long addressS96B15P3T1 = 0;
        private long addressS96B15P3T2 = 0;
        private long addressS96B15P3T3 = 0;
        /// <summary>
        /// S103 holds 90 fields with no P1: P2 with B1 to B16 (48) and P3 with B1 to B14 (42). B16
        /// is the highest B number in any group, so it appears only here and in S104.
        /// </summary>
        private long addressS103B1P2T1 = 0;
        private long addressS103B1P2T2 = 0;
        private long addressS103B1P2T3 = 0;
        private long addressS103B2P2T1 = 0;
        private long addressS103B2P2T2 = 0;
        private long addressS103B2P2T3 = 0;
        private long addressS103B3P2T1 = 0;
        private long addressS103B3P2T2 = 0;
        private long addressS103B3P2T3 = 0;
        private long addressS103B4P2T1 = 0;
        private long addressS103B4P2T2 = 0;
        private long addressS103B4P2T3 = 0;
        private long addressS103B5P2T1 = 0;
        private long addressS103B5P2T2 = 0;
        private long addressS103B5P2T3 = 0;
        private long addressS103B6P2T1 = 0;
        private long addressS103B6P2T2 = 0;
        private long addressS103B6P2T3 = 0;
        private long addressS103B7P2T1 = 0;
        private long addressS103B7P2T2 = 0;
        private long addressS103B7P2T3 = 0;
        private long addressS103B8P2T1 = 0;
        private long addressS103B8P2T2 = 0;
        private long addressS103B8P2T3 = 0;
        private long addressS103B9P2T1 = 0;
        private long addressS103B9P2T2 = 0;
        private long addressS103B9P2T3 = 0;
        private long addressS103B10P2T1 = 0;
        private long addressS103B10P2T2 = 0;
        private long addressS103B10P2T3 = 0;
        private long addressS103B11P2T1 = 0;
        private long addressS103B11P2T2 = 0;
        private long addressS103B11P2T3 = 0;
        private long addressS103B12P2T1 = 0;
        private long addressS103B12P2T2 = 0;
        private long addressS103B12P2T3 = 0;
        private long addressS103B13P2T1 = 0;
        private long addressS103B13P2T2 = 0;
        private long addressS103B13P2T3 = 0;
        private long addressS103B14P2T1 = 0;
        private long addressS103B14P2T2 = 0;
        private long addressS103B14P2T3 = 0;
        private long addressS103B15P2T1 = 0;
        private long addressS103B15P2T2 = 0;
        private long addressS103B15P2T3 = 0;
        private long addressS103B16P2T1 = 0;
        private long addressS103B16P2T2 = 0;
        private long addressS103B16P2T3 = 0;
        /// <summary>
        /// S103's P3 run, B1 to B14, 42 fields, two B values shorter than its P2 run.
        /// </summary>
        private long addressS103B1P3T1 = 0;
        private long addressS103B1P3T2 = 0;
        private long addressS103B1P3T3 = 0;
        private long addressS103B2P3T1 = 0;
        private long addressS103B2P3T2 = 0;
        private long addressS103B2P3T3 = 0;
        private long addressS103B3P3T1 = 0;
        private long addressS103B3P3T2 = 0;
        private long addressS103B3P3T3 = 0;
        private long addressS103B4P3T1 = 0;
        private long addressS103B4P3T2 = 0;
        private long addressS103B4P3T3 = 0;
        private long addressS103B5P3T1 = 0;
        private long addressS103B5P3T2 = 0;
        private long addressS103B5P3T3 = 0;
        private long addressS103B6P3T1 = 0;
        private long addressS103B6P3T2 = 0;
        private long addressS103B6P3T3 = 0;
        private long addressS103B7P3T1 = 0;
        private long addressS103B7P3T2 = 0;
        private long addressS103B7P3T3 = 0;
        private long addressS103B8P3T1 = 0;
        private long addressS103B8P3T2 = 0;
        private long addressS103B8P3T3 = 0;
        private long addressS103B9P3T1 = 0;
        private long addressS103B9P3T2 = 0;
        private long addressS103B9P3T3 = 0;
        private long addressS103B10P3T1 = 0;
        private long addressS103B10P3T2 = 0;
        private long addressS103B10P3T3 = 0;
        private long addressS103B11P3T1 = 0;
        private long addressS103B11P3T2 = 0;
        private long addressS103B11P3T3 = 0;
        private long addressS103B12P3T1 = 0;
        private long addressS103B12P3T2 = 0;
        private long addressS103B12P3T3 = 0;
        private long addressS103B13P3T1 = 0;
        private long addressS103B13P3T2 = 0;
        private long addressS103B13P3T3 = 0;
        private long addressS103B14P3T1 = 0;
        private long addressS103B14P3T2 = 0;
        private long addressS103B14P3T3 = 0;
        /// <summary>
        /// S104 has exactly S103's shape: P2 with B1 to B16 (48) and P3 with B1 to B14 (42), 90
        /// fields, 720 bytes per form. Across all groups the address fields number 2962, or 23,696
        /// bytes per form.
        /// </summary>
        private long addressS104B1P2T1 = 0;
        private long addressS104B1P2T2 = 0;
        private long addressS104B1P2T3 = 0;
        private long addressS104B2P2T1 = 0;
        private long addressS104B2P2T2 = 0;
        private long addressS104B2P2T3 = 0;
        private long addressS104B3P2T1 = 0;
        private long addressS104B3P2T2 = 0;
        private long addressS104B3P2T3 = 0;
        private long addressS104B4P2T1 = 0;
        private long addressS104B4P2T2 = 0;
        private long addressS104B4P2T3 = 0;
        private long addressS104B5P2T1 = 0;
        private long addressS104B5P2T2 = 0;
        private long addressS104B5P2T3 = 0;
        private long addressS104B6P2T1 = 0;
        private long addressS104B6P2T2 = 0;
        private long addressS104B6P2T3 = 0;
        private long addressS104B7P2T1 = 0;
        private long addressS104B7P2T2 = 0;
        private long addressS104B7P2T3 = 0;
        private long addressS104B8P2T1 = 0;
        private long addressS104B8P2T2 = 0;
        private long addressS104B8P2T3 = 0;
        private long addressS104B9P2T1 = 0;
        private long addressS104B9P2T2 = 0;
        private long addressS104B9P2T3 = 0;
        private long addressS104B10P2T1 = 0;
        private long addressS104B10P2T2 = 0;
        private long addressS104B10P2T3 = 0;
        private long addressS104B11P2T1 = 0;
        private long addressS104B11P2T2 = 0;
        private long addressS104B11P2T3 = 0;
        private long addressS104B12P2T1 = 0;
        private long addressS104B12P2T2 = 0;
        private long addressS104B12P2T3 = 0;
        private long addressS104B13P2T1 = 0;
        private long addressS104B13P2T2 = 0;
        private long addressS104B13P2T3 = 0;
        private long addressS104B14P2T1 = 0;
        private long addressS104B14P2T2 = 0;
        private long addressS104B14P2T3 = 0;
        private long addressS104B15P2T1 = 0;
        private long addressS104B15P2T2 = 0;
        private long addressS104B15P2T3 = 0;
        private long addressS104B16P2T1 = 0;
        private long addressS104B16P2T2 = 0;
        private long addressS104B16P2T3 = 0;
        /// <summary>
        /// S104's P3 run, B1 to B14, is the last address block declared.
        /// </summary>
        private long addressS104B1P3T1 = 0;
        private long addressS104B1P3T2 = 0;
        private long addressS104B1P3T3 = 0;
        private long addressS104B2P3T1 = 0;
        private long addressS104B2P3T2 = 0;
        private long addressS104B2P3T3 = 0;
        private long addressS104B3P3T1 = 0;
        private long addressS104B3P3T2 = 0;
        private long addressS104B3P3T3 = 0;
        private long addressS104B4P3T1 = 0;
        private long addressS104B4P3T2 = 0;
        private long addressS104B4P3T3 = 0;
        private long addressS104B5P3T1 = 0;
        private long addressS104B5P3T2 = 0;
        private long addressS104B5P3T3 = 0;
        private long addressS104B6P3T1 = 0;
        private long addressS104B6P3T2 = 0;
        private long addressS104B6P3T3 = 0;
        private long addressS104B7P3T1 = 0;
        private long addressS104B7P3T2 = 0;
        private long addressS104B7P3T3 = 0;
        private long addressS104B8P3T1 = 0;
        private long addressS104B8P3T2 = 0;
        private long addressS104B8P3T3 = 0;
        private long addressS104B9P3T1 = 0;
        private long addressS104B9P3T2 = 0;
        private long addressS104B9P3T3 = 0;
        private long addressS104B10P3T1 = 0;
        private long addressS104B10P3T2 = 0;
        private long addressS104B10P3T3 = 0;
        private long addressS104B11P3T1 = 0;
        private long addressS104B11P3T2 = 0;
        private long addressS104B11P3T3 = 0;
        private long addressS104B12P3T1 = 0;
        private long addressS104B12P3T2 = 0;
        private long addressS104B12P3T3 = 0;
        private long addressS104B13P3T1 = 0;
        private long addressS104B13P3T2 = 0;
        private long addressS104B13P3T3 = 0;
        private long addressS104B14P3T1 = 0;
        private long addressS104B14P3T2 = 0;
        private long addressS104B14P3T3 = 0;
        /// <summary>
        /// Starts null, and the declaration gives it no other value. Any code that reads it has to
        /// allow for null until something assigns it. When a Container is disposed it also disposes
        /// every component added to it, so components registered there share the container's
        /// lifetime.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Creating the form runs, in this order, every field initializer above, then the base Form
        /// constructor, then this body. So cbEnable already exists and every long already holds its
        /// start value before InitializeComponent runs. Setup moved into this body after that call
        /// would change what the call itself sees; setup placed before it still runs after the base
        /// constructor.
        /// </summary>
        public FrmDownloadPicture()
        {
            // The body's only statement. Any statement added after it sees the form as
            // InitializeComponent left it. Any statement placed before it runs against the state
            // produced by the field initializers and the base constructor alone.
            InitializeComponent();
        }
    }
}
