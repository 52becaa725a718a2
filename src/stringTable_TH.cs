/*
 * Builds the Thai string table as a static Hashtable keyed by LANG_ identifiers, so other scripts
 * can fetch display text by key. The table exists only after this component's Awake has run; a
 * lookup of a missing key returns null.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class stringTable_TH : MonoBehaviour 
{   //holds hashtable
    /// <summary>
    /// Static and not serialized, so it lives outside the scene data and is shared by every reader.
    /// </summary>
    [System.NonSerialized]
    public static Hashtable hashtable_TH;

    /// <summary>
    /// Each Awake makes a new table, replacing any earlier one along with its entries.
    /// </summary>
    public void  Awake() 
    {
        //assign it a key-value pair
        hashtable_TH = new Hashtable();
        
        // This entry and LANG_FINAL_BOSS hold Latin-script text, not Thai.
        hashtable_TH["LANG_GAME_NAME"] = ("Snakes & Ladders im Aquarium");
		hashtable_TH["LANG_SINGLE_PLAYER"] = ("เล่นเดี่ยว");
		hashtable_TH["LANG_TWO_PLAYER"] = ("เล่นสองคน");
		hashtable_TH["LANG_RATE_US"] = ("ถ้าคุณชอบเกมนี้ กรุณาโหวตให้หน่อย..");
		hashtable_TH["LANG_OPTIONS"] = ("ตั้งค่า");
		hashtable_TH["LANG_SOUND"] = ("เสียง");
		hashtable_TH["LANG_VISUAL_EFFECT"] = ("ลักษณะการแสดงผล");
		hashtable_TH["LANG_MOVEMENT"] = ("การเคลื่อนไหว");
		hashtable_TH["LANG_AUTOMATIC"] = ("อัตโนมัติ");
		hashtable_TH["LANG_MANUAL"] = ("คู่มือ");
		hashtable_TH["LANG_BACKGROUND"] = ("พื้นหลัง");
		hashtable_TH["LANG_DONE"] = ("เสร็จ");
		hashtable_TH["LANG_HELP"] = ("ช่วยเหลือ");
		// The \n sequences are line breaks, so these texts span several lines on screen.
		hashtable_TH["LANG_BRIEF_1"] = ("นี้เป็นเกมเก่า งูและบันได เกมในพิพิธภัณฑ์สัตว์น้ำ \nคุณสามารถเล่นเกมนี้ในโหมดเดียว (พร้อมกับ A.I ) \nหรือ กับเพื่อนคนหนึ่ง ( ในโหมดผู้เล่น 2 คน)");
		hashtable_TH["LANG_BRIEF_2"] = ("คุณจะกลิ้งลูกเต๋าในแต่ละครั้ง และ \nเดินแต่ละก้าวในเกมโดยตัวเลขที่คุณได้รับ \nผู้เล่นที่ไปถึงบล็อกที่ 100 \nคนแรกจะเป็นผู้ชนะ");
		hashtable_TH["LANG_MECHANICS"] = ("กลศาสตร์ของเกม");
		hashtable_TH["LANG_SNAKE_BLOCK"] = ("บล็อก งู");
		hashtable_TH["LANG_SNAKE_DESC"] = ("งูจะกัดคุณและกลืนคุณตกลงไปยังหางของเขา");
		hashtable_TH["LANG_LADDER"] = ("กระได");
		hashtable_TH["LANG_LADDER_DESC"] = ("บันไดจะย้ายคุณขึ้นไป");
		hashtable_TH["LANG_STAR"] = ("ดาว");
		hashtable_TH["LANG_STAR_DESC"] = ("ขึ้นอยู่กับโชคของคุณคุณ จะย้ายไปมาระหว่าง \n1-6 บล็อก ไปข้างหน้าหรือย้อนหลัง");
		hashtable_TH["LANG_FINAL_BOSS"] = ("Selsato game studio");
		
		hashtable_TH["LANG_START_BY_ROLL"] = ("เริ่มต้นด้วยการกลิ้งลูกเต๋า");
		hashtable_TH["LANG_AWESOME"] = ("สุดยอด!");
		hashtable_TH["LANG_ROLL_WAIT"] = ("ลูกเต๋ากำลังกลิ้ง กรุณารอสักครู่...");
		// _OPEN and _CLOSE entries carry their own leading or trailing spaces, so text joined
		// between them stays spaced.
		hashtable_TH["LANG_OOPS_OPEN"] = ("โอ๊ะ, ");
		hashtable_TH["LANG_BIG_CLOSE"] = (" ขนาดใหญ่เกินไป!");
		hashtable_TH["LANG_WOW_OPEN"] = ("ว้าว คุณได้ ");
		hashtable_TH["LANG_WOW_CLOSE"] = (" ");

		hashtable_TH["LANG_YOUGOT_OPEN"] = ("คุณได้ ");
		hashtable_TH["LANG_YOUGOT_CLOSE"] = (" ");
		hashtable_TH["LANG_AI_ROLL_WAIT"] = ("A.I กำลังกลิ้งลูกเต๋า กรุณารอสักครู่...");
		hashtable_TH["LANG_AI_GOT_OPEN"] = ("A.I ได้ ");
		hashtable_TH["LANG_ROLL_AGAIN_CLOSE"] = (" และจะกลิ้งอีกครั้ง.");
		hashtable_TH["LANG_SEC_PLAYER_GOT_N_OPEN"] = ("ผู้เล่นคนที่ 2 ได้ ");
		// These two keys hold the same text, so either one gives the same output.
		hashtable_TH["LANG_SEC_PLAYER_GOT_OPEN"] = ("ผู้เล่นคนที่ 2 ได้ ");

		hashtable_TH["LANG_AI_ROLL_AGAIN"] = ("Android ควรกลิ้งอีกครั้ง.");
		hashtable_TH["LANG_SEC_PLAYER_TURN"] = ("ผู้เล่นคนที่ 2 กรุณาหมุนลูกเต๋า.");
		hashtable_TH["LANG_YOU_ROLL_AGAIN"] = ("คุณสามารถหมุนอีกครั้ง");
		hashtable_TH["LANG_WHAT_HAPPEN"] = ("เกิดอะไรขึ้น ?");

		// The whole value is a single space.
		hashtable_TH["LANG_MOVE_OPEN"] = (" ");
		hashtable_TH["LANG_BLOCK_FORW_CLOSE"] = (" ก้าวไปข้างหน้า");
		hashtable_TH["LANG_BLOCK_BACK_CLOSE"] = (" ย้อนกลับหลัง");
		hashtable_TH["LANG_HIT_JACKPOT"] = ("ได้แจ๊คพอต !");
		hashtable_TH["LANG_SNAKE_BITE"] = ("โดนงูกัด !");

		// The key is spelled TRUN, and lookups must use that spelling to find it.
		hashtable_TH["LANG_FIRST_PLAYER_TRUN"] = ("ที่ของผู้เล่นคนแรก กรุณาหมุนลูกเต๋า.");
		hashtable_TH["LANG_AI_TURN"] = ("ที่ของ A.I กรุณารอสักครู่...");
		hashtable_TH["LANG_GAME_FINISHED"] = ("เกมจบสิ้น");
		hashtable_TH["LANG_FIRST_PLAYER_WON"] = ("ผู้เล่นคนแรกชนะ");
		hashtable_TH["LANG_BETTER_LUCK"] = ("ครั้งต่อไปขอให้โชคดี");
		hashtable_TH["LANG_SEC_PLAYER_WON"] = ("ผู้เล่นคนที่สองชนะ");
		hashtable_TH["LANG_LANGUAGE"] = ("ภาษา");
    }
}
