/*
 * Fills a leaderboard screen with the top three scores and names of eight separate tables read
 * from PlayerPrefs. Start fills the texts once and Update refills them every frame with the same
 * reads, so a score or name stored while the screen is open shows on the next frame. Nothing here
 * writes to PlayerPrefs; the keys must be written elsewhere under the same naming.
 */
using UnityEngine;
using UnityEngine.UI;

public class showLeaderboard : MonoBehaviour {

	/// <summary>
	/// Each six-field group serves one table: three score texts then three name texts, rank 1 to 3
	/// in order; the groups beginning m1, m2, r1, r2, p1, p2, p3 and b1 serve tables 1 to 8.
	/// </summary>
	public Text m11, m12, m13, m11n, m12n, m13n, m21, m22, m23, m21n, m22n,
				m23n, r11, r12, r13, r11n,r12n, r13n, r21, r22, r23, r21n, r22n, r23n,
					p11,p12,p13, p11n, p12n, p13n, p21, p22, p23, p21n, p22n, p23n,
					p31, p32, p33, p31n, p32n, p33n, b11, b12, b13, b11n, b12n, b13n;

	// Use this for initialization
	void Start () {

		// Score keys are Top followed by rank then table, so rank 2 of table 1 is Top21; an unset
		// key reads as 0 and shows 0.
		m11.text = "" + PlayerPrefs.GetInt ("Top11");
		m12.text = "" + PlayerPrefs.GetInt ("Top21");
		m13.text = "" + PlayerPrefs.GetInt ("Top31");
		// Name keys add n to the score key and the rank is prefixed, so a name stored under Top11n
		// as ABC shows 1.ABC, and an unset name shows just 1.
		m11n.text = "1." + PlayerPrefs.GetString ("Top11n");
		m12n.text = "2." + PlayerPrefs.GetString ("Top21n");
		m13n.text = "3." + PlayerPrefs.GetString ("Top31n");

		// Table 2: the last digit of every key here is 2.
		m21.text = "" + PlayerPrefs.GetInt ("Top12");
		m22.text = "" + PlayerPrefs.GetInt ("Top22");
		m23.text = "" + PlayerPrefs.GetInt ("Top32");
		m21n.text = "1." + PlayerPrefs.GetString ("Top12n");
		m22n.text = "2." + PlayerPrefs.GetString ("Top22n");
		m23n.text = "3." + PlayerPrefs.GetString ("Top32n");

		// Table 3: every key ends in 3.
		r11.text = "" + PlayerPrefs.GetInt ("Top13");
		r12.text = "" + PlayerPrefs.GetInt ("Top23");
		r13.text = "" + PlayerPrefs.GetInt ("Top33");
		r11n.text = "1." + PlayerPrefs.GetString ("Top13n");
		r12n.text = "2." + PlayerPrefs.GetString ("Top23n");
		r13n.text = "3." + PlayerPrefs.GetString ("Top33n");

		// Table 4: every key ends in 4.
		r21.text = "" + PlayerPrefs.GetInt ("Top14");
		r22.text = "" + PlayerPrefs.GetInt ("Top24");
		r23.text = "" + PlayerPrefs.GetInt ("Top34");
		r21n.text = "1." + PlayerPrefs.GetString ("Top14n");
		r22n.text = "2." + PlayerPrefs.GetString ("Top24n");
		r23n.text = "3." + PlayerPrefs.GetString ("Top34n");

		// Table 5: every key ends in 5.
		p11.text = "" + PlayerPrefs.GetInt ("Top15");
		p12.text = "" + PlayerPrefs.GetInt ("Top25");
		p13.text = "" + PlayerPrefs.GetInt ("Top35");
		p11n.text = "1." + PlayerPrefs.GetString ("Top15n");
		p12n.text = "2." + PlayerPrefs.GetString ("Top25n");
		p13n.text = "3." + PlayerPrefs.GetString ("Top35n");

		// Table 6: every key ends in 6.
		p21.text = "" + PlayerPrefs.GetInt ("Top16");
		p22.text = "" + PlayerPrefs.GetInt ("Top26");
		p23.text = "" + PlayerPrefs.GetInt ("Top36");
		p21n.text = "1." + PlayerPrefs.GetString ("Top16n");
		p22n.text = "2." + PlayerPrefs.GetString ("Top26n");
		p23n.text = "3." + PlayerPrefs.GetString ("Top36n");

		// Table 7: every key ends in 7.
		p31.text = "" + PlayerPrefs.GetInt ("Top17");
		p32.text = "" + PlayerPrefs.GetInt ("Top27");
		p33.text = "" + PlayerPrefs.GetInt ("Top37");
		p31n.text = "1." + PlayerPrefs.GetString ("Top17n");
		p32n.text = "2." + PlayerPrefs.GetString ("Top27n");
		p33n.text = "3." + PlayerPrefs.GetString ("Top37n");

		// Table 8: every key ends in 8.
		b11.text = "" + PlayerPrefs.GetInt ("Top18");
		b12.text = "" + PlayerPrefs.GetInt ("Top28");
		b13.text = "" + PlayerPrefs.GetInt ("Top38");
		b11n.text = "1." + PlayerPrefs.GetString ("Top18n");
		b12n.text = "2." + PlayerPrefs.GetString ("Top28n");
		b13n.text = "3." + PlayerPrefs.GetString ("Top38n");
	}

	// Update is called once per frame
	void Update () {
		// These are the same 48 reads as Start, in the same order, repeated every frame; a change
		// to a key in one block must be made in both methods, or the text set by Start is
		// overwritten on the first frame.
		m11.text = "" + PlayerPrefs.GetInt ("Top11");
		m12.text = "" + PlayerPrefs.GetInt ("Top21");
		m13.text = "" + PlayerPrefs.GetInt ("Top31");
		m11n.text = "1." + PlayerPrefs.GetString ("Top11n");
		m12n.text = "2." + PlayerPrefs.GetString ("Top21n");
		m13n.text = "3." + PlayerPrefs.GetString ("Top31n");

		m21.text = "" + PlayerPrefs.GetInt ("Top12");
		m22.text = "" + PlayerPrefs.GetInt ("Top22");
		m23.text = "" + PlayerPrefs.GetInt ("Top32");
		m21n.text = "1." + PlayerPrefs.GetString ("Top12n");
		m22n.text = "2." + PlayerPrefs.GetString ("Top22n");
		m23n.text = "3." + PlayerPrefs.GetString ("Top32n");

		r11.text = "" + PlayerPrefs.GetInt ("Top13");
		r12.text = "" + PlayerPrefs.GetInt ("Top23");
		r13.text = "" + PlayerPrefs.GetInt ("Top33");
		r11n.text = "1." + PlayerPrefs.GetString ("Top13n");
		r12n.text = "2." + PlayerPrefs.GetString ("Top23n");
		r13n.text = "3." + PlayerPrefs.GetString ("Top33n");

		r21.text = "" + PlayerPrefs.GetInt ("Top14");
		r22.text = "" + PlayerPrefs.GetInt ("Top24");
		r23.text = "" + PlayerPrefs.GetInt ("Top34");
		r21n.text = "1." + PlayerPrefs.GetString ("Top14n");
		r22n.text = "2." + PlayerPrefs.GetString ("Top24n");
		r23n.text = "3." + PlayerPrefs.GetString ("Top34n");

		p11.text = "" + PlayerPrefs.GetInt ("Top15");
		p12.text = "" + PlayerPrefs.GetInt ("Top25");
		p13.text = "" + PlayerPrefs.GetInt ("Top35");
		p11n.text = "1." + PlayerPrefs.GetString ("Top15n");
		p12n.text = "2." + PlayerPrefs.GetString ("Top25n");
		p13n.text = "3." + PlayerPrefs.GetString ("Top35n");

		p21.text = "" + PlayerPrefs.GetInt ("Top16");
		p22.text = "" + PlayerPrefs.GetInt ("Top26");
		p23.text = "" + PlayerPrefs.GetInt ("Top36");
		p21n.text = "1." + PlayerPrefs.GetString ("Top16n");
		p22n.text = "2." + PlayerPrefs.GetString ("Top26n");
		p23n.text = "3." + PlayerPrefs.GetString ("Top36n");

		p31.text = "" + PlayerPrefs.GetInt ("Top17");
		p32.text = "" + PlayerPrefs.GetInt ("Top27");
		p33.text = "" + PlayerPrefs.GetInt ("Top37");
		p31n.text = "1." + PlayerPrefs.GetString ("Top17n");
		p32n.text = "2." + PlayerPrefs.GetString ("Top27n");
		p33n.text = "3." + PlayerPrefs.GetString ("Top37n");

		b11.text = "" + PlayerPrefs.GetInt ("Top18");
		b12.text = "" + PlayerPrefs.GetInt ("Top28");
		b13.text = "" + PlayerPrefs.GetInt ("Top38");
		b11n.text = "1." + PlayerPrefs.GetString ("Top18n");
		b12n.text = "2." + PlayerPrefs.GetString ("Top28n");
		b13n.text = "3." + PlayerPrefs.GetString ("Top38n");
	}


}
