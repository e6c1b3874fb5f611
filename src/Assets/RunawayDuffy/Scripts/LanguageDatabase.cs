/*
 * Registers the game's localized display text, one language per method. Each protected override
 * creates its own local string-to-string table, fills it with Add calls under shared key names,
 * and passes it to the static SoldeTro.LanguageDatabase.AddLanguageData together with a
 * UnityEngine.SystemLanguage value. The methods share no fields and read no state, so nothing in
 * this class makes one depend on another having run first. Keys are grouped by prefix (TitleLobby,
 * Present, PLAY, PRICE, RESULT, TUTORIAL, LOADINIG, COSTUMEDESC, COSTUMENAME), and the overrides
 * repeat those groups in the same order. Nothing in this class calls the overrides itself.
 */
using System.Collections.Generic;

namespace RunawayDuffy {
    /// <summary>
    /// Derives from the base type of the same simple name in the SoldeTro namespace. Inside this
    /// class the bare name LanguageDatabase means this derived type, which is why each
    /// AddLanguageData call is written with the full SoldeTro.LanguageDatabase prefix. The class
    /// holds no fields; its only content is the per-language Load overrides.
    /// </summary>
    public class LanguageDatabase : SoldeTro.LanguageDatabase {

        /// <summary>
        /// The body is empty, but C# still runs the base type's parameterless constructor first, so
        /// any setup the base class does at construction happens before this. No table is built or
        /// registered here; text is added only by the Load overrides.
        /// </summary>
        public  LanguageDatabase() {
            
        }

        /// <summary>
        /// Supplies the English text and is the fullest reference for the key list: the other
        /// overrides add the same groups in the same order, so a new key is easiest to place by
        /// finding its neighbour here. The method has three stages: create the table, run the Add
        /// calls in sequence, and hand the table over in its final statement.
        /// </summary>
        protected override void LoadEnglish() {
            // A new dictionary is created on each call, so no entry carries over from an earlier
            // call. With no comparer argument, string keys use the default ordinal, case-sensitive
            // equality, so "COSTUMENAME_TV" and "COSTUMENAME_Tv" would be two separate keys and a
            // lookup must match the exact spelling and case used here.
            Dictionary<string, string> table = new Dictionary<string, string>();

			// Dictionary.Add throws ArgumentException if the key is already present. A line pasted
			// twice into the same table therefore fails at run time, not at compile time, and the
			// exception ends the method before AddLanguageData is reached. "COSTUMENAME_Unknown"
			// sits here rather than in the name section below; its value "???" is the same in
			// every table.
			table.Add("COSTUMENAME_Unknown", "???");
            // The two TitleLobby keys use a numbered suffix instead of a descriptive one, so the
            // text itself is the only clue to where each is shown. Entry 00 is the start label and
            // entry 01 is a notice about the prize machine.
            table.Add("TitleLobby_String_00", "Game Start");
			table.Add("TitleLobby_String_01", "Not available from the prize machine.");

            // The "6 Hours" is literal text, not a value computed here. If the real waiting time
            // for the gift changes, this string and the Present_Message in each other table must
            // be edited by hand, because nothing links the number to any timer.
            table.Add("Present_Message", "Free Gift After 6 Hours");

			// The PLAY pair holds uppercase labels. Several other tables use the same English
			// words "CONTINUE" and "GAME OVER" for these two keys, so editing the English text
			// here does not change theirs.
			table.Add("PLAY_Resurrection", "CONTINUE");
			table.Add("PLAY_GameOver", "GAME OVER");

			// The single PRICE key holds only the button caption; no price amount is part of this
			// string.
			table.Add("PRICE_Buy", "BUY NOW");

			// Success and fail share the RESULT prefix with the result-screen entries that follow.
			// Each is a separate key, so a caller picks one of the two by name.
			table.Add("RESULT_Success", "SUCCESS");
			table.Add("RESULT_Fail", "FAIL");

            // The "100 Coins" cost is hard-coded into the caption. The same figure 100 appears in
            // this key in every table, so a change to the prize cost means editing fifteen strings
            // to keep the captions in step.
            table.Add("RESULT_PrizeMachineButton", "Win a prize(100 Coins)");
            // Title and button for the prize machine are separate keys. The title is uppercase
            // while the button text is sentence case, a pattern the present, reward-ads and review
            // entries also follow.
            table.Add("RESULT_PrizeMachineTitle", "PRIZE MACHINE");

            // The present title and button pair with Present_Message above; the "6 Hours" wait
            // appears only in that message and not in these two keys.
            table.Add("RESULT_PresentTitle", "FREE GIFT");
            table.Add("RESULT_PresentButton", "Receive a gift");

			// The RewardAds title reads "TELEVISION", while the television costume below uses a
			// different key with its own text, so the two labels do not change together.
			table.Add("RESULT_RewardAdsTitle", "TELEVISION");
			// "75 Coins" is literal, like the 100 in the prize button. Each table's
			// RESULT_RewardAdsButton carries 75 as well, so the reward amount shown to players is
			// fixed separately in each language.
			table.Add("RESULT_RewardAdsButton", "Watch TV(Reward 75 Coins)");
			// The "6 minutes" wait is also text only. Each table states 6 minutes here, and this
			// number is independent of the 6 hours in Present_Message even though both use the
			// digit 6.
			table.Add("RESULT_RewardAdsMessage", "Next Reward After 6 minutes");

			// The review title is a separate key from its button, so the two can be shown in
			// different places.
			table.Add("RESULT_ReviewTitle", "REVIEW");
			table.Add("RESULT_ReviewButton", "Write\u00A0a\u00A0review");

            // These three RESULT titles name costumes that also have COSTUMENAME entries below
            // ("COSTUMENAME_TV", "_Mechanic", "_Gold"). The keys are separate and the texts differ
            // here only in case ("TELEVISION DUFFY" against "Television Duffy"), so renaming a
            // costume means updating both places.
            table.Add("RESULT_TVDuffyTitle", "TELEVISION DUFFY");
            table.Add("RESULT_MechanicDuffyTitle", "MECHANIC DUFFY");
            table.Add("RESULT_GoldDuffyTitle", "GOLDEN DUFFY");

			// The Facebook pair is another title-plus-button set; the title here is Latin
			// uppercase, and most other tables keep that spelling.
			table.Add("RESULT_FacebookTitle", "FACEBOOK");
			table.Add("RESULT_FacebookButton", "Like");

            // Three location titles. Only the bird forest has a matching button key
            // (RESULT_BirdForestButton below); the mountain and cliff titles have none in this
            // table.
            table.Add("RESULT_MountainTitle", "ACORN HILL");
            table.Add("RESULT_BirdForestTitle", "A FOREST OF BIRDS");
            table.Add("RESULT_CliffTitle", "CLIFF");

            // The button key sits apart from its title after the cliff entry; its position in the
            // sequence makes no difference to lookups, since a dictionary does not keep insertion
            // order for retrieval.
            table.Add("RESULT_BirdForestButton", "Play");

			// The five TUTORIAL strings are complete sentences with final full stops. Several
			// other tables add an HP note in parentheses to CannotFly and Recovery, which the
			// English text does not have.
			table.Add("TUTORIAL_Tap", "Tap your screen.");
			table.Add("TUTORIAL_StopBlock", "Tap your screen to stop block.");
			table.Add("TUTORIAL_CannotFly", "Duffy can't fly because it is just a little bird.");
			table.Add("TUTORIAL_Recovery", "Help Duffy's movement, please.");
			table.Add("TUTORIAL_Predator", "Protect Duffy from predators of the forest.");


            // The LOADINIG keys are used as they are spelled; a lookup must use this exact
            // spelling, because the ordinal comparer treats any other spelling as a different key.
            table.Add("LOADINIG_Bird", "Duffy wants to fly to the sky.");
			table.Add("LOADINIG_Decay", "Shake it up!");
			table.Add("LOADINIG_Fake", "Watch your step, please.");
			table.Add("LOADINIG_HPRecovery", "Duffy needs your help.");
			table.Add("LOADINIG_Spin", "Duffy hates a thornbush.");

            // A single space is a non-empty string, so string.IsNullOrEmpty returns false for it
            // and the entry still exists for lookup. The same holds for the Mechanic, Retro and
            // the two Gang entries that follow.
            table.Add("LOADINIG_Gold", " ");

            table.Add("LOADINIG_Mechanic", " ");

            table.Add("LOADINIG_Retro", " ");

            table.Add("LOADINIG_GangBlack", " ");
            table.Add("LOADINIG_GangGreen", " ");

            // costume

            // desc
            table.Add("COSTUMEDESC_TV", "No Ads");
            table.Add("COSTUMEDESC_Mechanic", "Bonus Coin");
            table.Add("COSTUMEDESC_Gold", "Bonus Reward");

            // name
            table.Add("COSTUMENAME_Duffy", "Duffy");
            table.Add("COSTUMENAME_TV", "Television Duffy");
            table.Add("COSTUMENAME_Mechanic", "Mechanic Duffy");
            table.Add("COSTUMENAME_Gold", "Golden Duffy");
            table.Add("COSTUMENAME_Red", "Red Duffy");
            table.Add("COSTUMENAME_Orange", "Orange Duffy");
            table.Add("COSTUMENAME_Green", "Green Duffy");
            table.Add("COSTUMENAME_Blue", "Blue Duffy");
            table.Add("COSTUMENAME_Navy", "Navy Duffy");
            table.Add("COSTUMENAME_Violet", "Violet Duffy");
            table.Add("COSTUMENAME_Pink", "Pink Duffy");
            table.Add("COSTUMENAME_Black", "Black Duffy");
            table.Add("COSTUMENAME_Rainbow", "Rainbow Duffy");
            // From here the list runs through food-themed costumes. The key suffix names the item
            // first and the variant second (CakeSkewer, CakeStrawberry), while the English value
            // reverses that order ("Strawberry Cake Duffy").
            table.Add("COSTUMENAME_CakeSkewer", "Cake Skewer Duffy");
            table.Add("COSTUMENAME_CakeStrawberry", "Strawberry Cake Duffy");
            table.Add("COSTUMENAME_CandyOrange", "Orange Candy Duffy");
            table.Add("COSTUMENAME_ChickenFried", "Fried Chicken Duffy");
            table.Add("COSTUMENAME_ChickenSmoked", "Smoked Chicken Duffy");
            table.Add("COSTUMENAME_CoconutBrown", "Coconut Duffy");
            table.Add("COSTUMENAME_CoconutGreen", "Green Coconut Duffy");
            table.Add("COSTUMENAME_CurriedRice", "Curried Rice Duffy");
            table.Add("COSTUMENAME_Daikon", "Daikon Duffy");
            table.Add("COSTUMENAME_DeepFriedShrimp", "Deep Fried Shrimp Duffy");
            table.Add("COSTUMENAME_DrinkBeer", "Beer Duffy");
            table.Add("COSTUMENAME_DrinkCola", "Cola Duffy");
            table.Add("COSTUMENAME_Gimbap", "Gimbap Duffy");
            table.Add("COSTUMENAME_Hotdog", "Hotdog Duffy");
            table.Add("COSTUMENAME_MacaroonChoco", "Choco Macaroon Duffy");
            table.Add("COSTUMENAME_MacaroonStrawberry", "Strawberry Macaroon Duffy");
            table.Add("COSTUMENAME_MintCottonCandy", "Mint CottonCandy Duffy");
            table.Add("COSTUMENAME_PinkLollipop", "Pink Lollipop Duffy");
            table.Add("COSTUMENAME_RiceBall", "Rice Ball Duffy");
            table.Add("COSTUMENAME_Pizza", "Pizza Duffy");
            table.Add("COSTUMENAME_SoupChicken", "Chicken Soup Duffy");
            table.Add("COSTUMENAME_SoupEgg", "Egg Soup Duffy");
            table.Add("COSTUMENAME_Takoyaki", "Takoyaki Duffy");
            table.Add("COSTUMENAME_SushiEgg", "Egg Sushi Duffy");
            table.Add("COSTUMENAME_SushiSalmon", "Salmon Sushi Duffy");
            table.Add("COSTUMENAME_Hoppang", "Hoppang Duffy");
            table.Add("COSTUMENAME_Square", "Square Duffy");
            table.Add("COSTUMENAME_PotionBlue", "Mana Potion Duffy");
            table.Add("COSTUMENAME_PotionRed", "HP Potion Duffy");
            table.Add("COSTUMENAME_SoccerBall", "Soccer Ball Duffy");
            table.Add("COSTUMENAME_Bomb", "Bomb Duffy");
            // Key names and values need not match word for word: "OfficeLady" and "OfficeMan" map
            // to "Secretary Duffy" and "Businessmen Duffy". Code that needs a costume's display
            // text must look it up here rather than build it from the key.
            table.Add("COSTUMENAME_OfficeLady", "Secretary Duffy");
            table.Add("COSTUMENAME_OfficeMan", "Businessmen Duffy");
            // The three Gang costumes also have LOADINIG_GangBlack and LOADINIG_GangGreen entries
            // above, but GangPink has no LOADINIG key in this table.
            table.Add("COSTUMENAME_GangBlack", "Black-Hair Gang Duffy");
            table.Add("COSTUMENAME_GangGreen", "Green-Hair Gang Duffy");
            table.Add("COSTUMENAME_GangPink", "Pink-Hair Gang Duffy");
            table.Add("COSTUMENAME_Retro", "Retro Duffy");
            table.Add("COSTUMENAME_Clever", "Clever Duffy");
            table.Add("COSTUMENAME_Stone", "Stone Duffy");
            table.Add("COSTUMENAME_Girl", "Girl Duffy");
            table.Add("COSTUMENAME_Soldier", "Soldier Duffy");
            table.Add("COSTUMENAME_WhiteBird", "WhiteBird Duffy");
            table.Add("COSTUMENAME_Cactus", "Cactus Duffy");
            table.Add("COSTUMENAME_Thunderbolt", "Electric Shock Duffy");
            table.Add("COSTUMENAME_God", "God Duffy");
            table.Add("COSTUMENAME_Angel", "Angel Duffy");
            table.Add("COSTUMENAME_Devil", "Devil Duffy");
            table.Add("COSTUMENAME_KoreanDressWoman", "Korean Bride Duffy");
            table.Add("COSTUMENAME_KoreanDressMan", "Korean Groom Duffy");
            table.Add("COSTUMENAME_Bruised", "Black-and-Blue Duffy");
            table.Add("COSTUMENAME_Millionaire", "Millionaire Duffy");
            // "PP" and "AP" are the only name values here without the "Duffy" word; these two
            // values are the same in every table.
            table.Add("COSTUMENAME_PenPineapple", "PP");
            table.Add("COSTUMENAME_PenApple", "AP");
            table.Add("COSTUMENAME_Mother", "Mother Duffy");
            table.Add("COSTUMENAME_Coin", "Coin Duffy");
            table.Add("COSTUMENAME_CrystalBall", "Crystal Ball Duffy");
            table.Add("COSTUMENAME_Block", "Block Duffy");
            table.Add("COSTUMENAME_BlockForest", "Forest Block Duffy");
            table.Add("COSTUMENAME_BlockGolden", "Golden Block Duffy");
            // Zombie, mummy, vampire, maid and witch costumes come in colour triples, one key per
            // colour, so adding a fourth colour means a new key in each table.
            table.Add("COSTUMENAME_ZombieGreen", "Green Zombie Duffy");
            table.Add("COSTUMENAME_ZombieRed", "Red Zombie Duffy");
            table.Add("COSTUMENAME_ZombieWhite", "White Zombie Duffy");
            table.Add("COSTUMENAME_MummyBlack", "Black Mummy Duffy");
            table.Add("COSTUMENAME_MummyRed", "Red Mummy Duffy");
            table.Add("COSTUMENAME_MummyYellow", "Yellow Mummy Duffy");
            table.Add("COSTUMENAME_VampireBlack", "Black Vampire Duffy");
            table.Add("COSTUMENAME_VampireWhite", "White Vampire Duffy");
            table.Add("COSTUMENAME_VampireYellow", "Yellow Vampire Duffy");
            table.Add("COSTUMENAME_MaidPink", "Pink-Hair Maid Duffy");
            table.Add("COSTUMENAME_MaidBrown", "Brown-Hair Maid Duffy");
            table.Add("COSTUMENAME_MaidBlonde", "Blonde Maid Duffy");
            table.Add("COSTUMENAME_WitchPink", "Pink Witch Duffy");
            table.Add("COSTUMENAME_WitchBlack", "Black Witch Duffy");
            table.Add("COSTUMENAME_WitchGreen", "Green Witch Duffy");
            table.Add("COSTUMENAME_MoonWhite", "White Moon Duffy");
            table.Add("COSTUMENAME_MoonYellow", "Yellow Moon Duffy");
            table.Add("COSTUMENAME_GrimReaper", "Grim Reaper Duffy");
            table.Add("COSTUMENAME_Skull", "Skull Duffy");
            table.Add("COSTUMENAME_Ghost", "Ghost Duffy");
            table.Add("COSTUMENAME_Frankenstein", "Frankenstein Duffy");
            // The pumpkin costume's English name is "Jack-o'-Lantern". The apostrophes sit inside
            // a double-quoted C# string, so they need no escaping.
            table.Add("COSTUMENAME_Pumpkin", "Jack-o'-Lantern");
            // Twelve zodiac keys, one per sign, in the order Aries to Pisces. In this table the
            // values are the sign names alone, without "Duffy".
            table.Add("COSTUMENAME_Aries", "Aries");
            table.Add("COSTUMENAME_Taurus", "Taurus");
            table.Add("COSTUMENAME_Gemini", "Gemini");
            table.Add("COSTUMENAME_Cancer", "Cancer");
            table.Add("COSTUMENAME_Leo", "Leo");
            table.Add("COSTUMENAME_Virgo", "Virgo");
            table.Add("COSTUMENAME_Libra", "Libra");
            table.Add("COSTUMENAME_Scorpio", "Scorpio");
            table.Add("COSTUMENAME_Sagittarius", "Sagittarius");
            table.Add("COSTUMENAME_Capricorn", "Capricorn");
            table.Add("COSTUMENAME_Aquarius", "Aquarius");
            table.Add("COSTUMENAME_Pisces", "Pisces");
            // Nine Winter colour keys follow, reusing the colour words of the plain colour
            // costumes above with "Winter" in front.
            table.Add("COSTUMENAME_WinterYellow", "Winter Yellow");
            table.Add("COSTUMENAME_WinterRed", "Winter Red");
            table.Add("COSTUMENAME_WinterOrange", "Winter Orange");
            table.Add("COSTUMENAME_WinterGreen", "Winter Green");
            table.Add("COSTUMENAME_WinterBlue", "Winter Blue");
            table.Add("COSTUMENAME_WinterNavy", "Winter Navy");
            table.Add("COSTUMENAME_WinterViolet", "Winter Violet");
            table.Add("COSTUMENAME_WinterPink", "Winter Pink");
            table.Add("COSTUMENAME_WinterBlack", "Winter Black");
            // The remaining keys form a Christmas group ending with SantaGiftBag, whose value says
            // "Box" although the key says "Bag"; the key is used exactly as written.
            table.Add("COSTUMENAME_Santa", "Santa");
            table.Add("COSTUMENAME_Present", "Present");
            table.Add("COSTUMENAME_Wine", "Wine");
            table.Add("COSTUMENAME_WaterMelonJuice", "Watermelon Juice");
            table.Add("COSTUMENAME_VinChaud", "Vin Chaud");
            table.Add("COSTUMENAME_Turkey", "Turkey");
            table.Add("COSTUMENAME_ChristmasBlock", "Christmas Block");
            table.Add("COSTUMENAME_SnowBall", "Snowball");
            table.Add("COSTUMENAME_Snowman", "Snowman");
            table.Add("COSTUMENAME_Rudolph", "Rudolph");
            table.Add("COSTUMENAME_SantaGiftBag", "Santa's Gift Box");


            // The final statement passes the filled table to the base type's static method.
            // Because it comes after the last Add, whatever AddLanguageData receives already holds
            // every English entry. The SystemLanguage.English argument is the only thing here that
            // ties this table to English; the method name alone does not.
            SoldeTro.LanguageDatabase.AddLanguageData(UnityEngine.SystemLanguage.English, table);
        }

        /// <summary>
        /// Supplies the Korean text, adding the same key groups in the same order as LoadEnglish.
        /// Unlike most of the other overrides, the Korean table gives its own text for the PLAY
        /// labels, the COSTUMEDESC entries and most LOADINIG entries.
        /// </summary>
        protected override void LoadKorean() {
            // A fresh table per call, with the same ordinal case-sensitive key comparison, so keys
            // must be copied exactly from the English list.
            Dictionary<string, string> table = new Dictionary<string, string>();

			// The unknown-costume placeholder is the same "???" here as in English, so it displays
			// the same way whichever of these tables is used.
			table.Add("COSTUMENAME_Unknown", "???");
            table.Add("TitleLobby_String_00", "시작하기");
			table.Add("TitleLobby_String_01", "뽑기 기계에서 얻을 수 없습니다.");

            // This message states the wait as 6 hours and 00 minutes, one more unit than the
            // English text. Both numbers are literal, so a new wait time means rewriting this
            // string as well as the others.
            table.Add("Present_Message", "6시간 00분 후 무료 선물 획득");

			// Both PLAY labels are Korean phrases here instead of the English words most other
			// tables keep.
			table.Add("PLAY_Resurrection", "한번 더?");
			table.Add("PLAY_GameOver", "여기까지");

			table.Add("PRICE_Buy", "지금 구매");

			table.Add("RESULT_Success", "모험 성공");
			table.Add("RESULT_Fail", "모험 실패");

            // The 100-coin cost is written into the caption, as in every other table.
            table.Add("RESULT_PrizeMachineButton", "더피 뽑기(100 코인)");
            table.Add("RESULT_PrizeMachineTitle", "뽑기 기계");

            table.Add("RESULT_PresentTitle", "무료 선물");
            table.Add("RESULT_PresentButton", "선물 받기");

			table.Add("RESULT_RewardAdsTitle", "텔레비전");
			// The reward amount 75 is literal here, matching the other tables.
			table.Add("RESULT_RewardAdsButton", "시청하기(보상 75 코인)");
			// The 6-minute wait is literal, like the English one.
			table.Add("RESULT_RewardAdsMessage", "다음 보상 6분 후");

			table.Add("RESULT_ReviewTitle", "평가하기");
			table.Add("RESULT_ReviewButton", "리뷰 남기기");

            // The Korean result titles use the same texts as the COSTUMENAME_TV, _Mechanic and
            // _Gold values below, but they are still separate keys and must be edited in both
            // places.
            table.Add("RESULT_TVDuffyTitle", "텔레비전 더피");
            table.Add("RESULT_MechanicDuffyTitle", "메카 더피");
            table.Add("RESULT_GoldDuffyTitle", "황금 더피");

			// The Facebook title stays in Latin uppercase while the button is Korean.
			table.Add("RESULT_FacebookTitle", "FACEBOOK");
			table.Add("RESULT_FacebookButton", "좋아요");

            // The three location titles and the bird-forest button are Korean; the mountain and
            // cliff have no button keys here either.
            table.Add("RESULT_MountainTitle", "도토리 언덕");
            table.Add("RESULT_BirdForestTitle", "새들의 숲");
            table.Add("RESULT_CliffTitle", "낭떠러지");

            table.Add("RESULT_BirdForestButton", "탐험하기");

			// The Korean tutorial lines end with a full stop and carry no HP note, matching the
			// English form.
			table.Add("TUTORIAL_Tap", "화면을 터치해보세요.");
			table.Add("TUTORIAL_StopBlock", "화면을 터치하여 블록을 멈춰보세요.");
			table.Add("TUTORIAL_CannotFly", "더피는 어린 새라 날지 못해요.");
			table.Add("TUTORIAL_Recovery", "더피를 발걸음을 편하게 해주세요.");
			table.Add("TUTORIAL_Predator", "숲 속의 포식자들을 조심하세요.");


            // Loading messages for the first five keys are Korean sentences.
            table.Add("LOADINIG_Bird", "더피는 하늘을 날고 싶어요.");
			table.Add("LOADINIG_Decay", "더피가 위험에 처하기 전에 움직이세요.");
			table.Add("LOADINIG_Fake", "더피는 언제든 위험에 빠질 수 있어요.");
			table.Add("LOADINIG_HPRecovery", "더피를 편하게 해주세요.");
			table.Add("LOADINIG_Spin", "더피는 가시를 싫어해요.");

            // Unlike the English table, LOADINIG_Gold and LOADINIG_Mechanic hold real text here,
            // so a loading screen reading these keys shows text in Korean and only a space in
            // English.
            table.Add("LOADINIG_Gold", "반짝 반짝~ 눈이 부셔");

            table.Add("LOADINIG_Mechanic", "삐쀼삐쀼~");

            // Retro keeps a single space, a non-empty string, so string.IsNullOrEmpty is false for
            // it.
            table.Add("LOADINIG_Retro", " ");

            // Both Gang loading keys hold full Korean lines here, while GangPink again has no
            // LOADINIG entry.
            table.Add("LOADINIG_GangBlack", "내 머리 속엔 내일. 너. 로맨틱. 성공적");
            table.Add("LOADINIG_GangGreen", "얼마나 더 달려야 널 만날 수 있을까? #여친구함");

            // costume

            // desc
            table.Add("COSTUMEDESC_TV", "광고 제거");
            table.Add("COSTUMEDESC_Mechanic", "코인 보너스");
            table.Add("COSTUMEDESC_Gold", "선물 보너스");

            // name
            table.Add("COSTUMENAME_Duffy", "더피");
            table.Add("COSTUMENAME_TV", "텔레비전 더피");
            table.Add("COSTUMENAME_Mechanic", "메카 더피");
            table.Add("COSTUMENAME_Gold", "황금 더피");
            table.Add("COSTUMENAME_Red", "빨강 더피");
            table.Add("COSTUMENAME_Orange", "주황 더피");
            table.Add("COSTUMENAME_Green", "초록 더피");
            table.Add("COSTUMENAME_Blue", "파란 더피");
            table.Add("COSTUMENAME_Navy", "남색 더피");
            table.Add("COSTUMENAME_Violet", "보라 더피");
            table.Add("COSTUMENAME_Pink", "분홍 더피");
            table.Add("COSTUMENAME_Black", "검은 더피");
            table.Add("COSTUMENAME_Rainbow", "무지개 더피");
            table.Add("COSTUMENAME_CakeSkewer", "떡꼬치 더피");
            table.Add("COSTUMENAME_CakeStrawberry", "딸기 케이크 더피");
            table.Add("COSTUMENAME_CandyOrange", "오렌지 사탕 더피");
            table.Add("COSTUMENAME_ChickenFried", "양념 치킨 더피");
            table.Add("COSTUMENAME_ChickenSmoked", "훈제 치킨 더피");
            table.Add("COSTUMENAME_CoconutBrown", "잘 익은 코코넛 더피");
            table.Add("COSTUMENAME_CoconutGreen", "덜 익은 코코넛 더피");
            table.Add("COSTUMENAME_CurriedRice", "카레라이스 더피");
            table.Add("COSTUMENAME_Daikon", "무 더피");
            table.Add("COSTUMENAME_DeepFriedShrimp", "새우 튀김 더피");
            table.Add("COSTUMENAME_DrinkBeer", "보리 음료 더피");
            table.Add("COSTUMENAME_DrinkCola", "콜라 더피");
            table.Add("COSTUMENAME_Gimbap", "김밥 더피");
            table.Add("COSTUMENAME_Hotdog", "핫도그 더피");
            table.Add("COSTUMENAME_MacaroonChoco", "초코 마카롱 더피");
            table.Add("COSTUMENAME_MacaroonStrawberry", "딸기 마카롱 더피");
            table.Add("COSTUMENAME_MintCottonCandy", "민트 솜사탕 더피");
            table.Add("COSTUMENAME_PinkLollipop", "분홍 롤리팝 더피");
            table.Add("COSTUMENAME_RiceBall", "주먹밥 더피");
            table.Add("COSTUMENAME_Pizza", "피자 더피");
            table.Add("COSTUMENAME_SoupChicken", "삼계탕 더피");
            table.Add("COSTUMENAME_SoupEgg", "계란찜 더피");
            table.Add("COSTUMENAME_Takoyaki", "타코야키 더피");
            table.Add("COSTUMENAME_SushiEgg", "계란 초밥 더피");
            table.Add("COSTUMENAME_SushiSalmon", "연어 초밥 더피");
            table.Add("COSTUMENAME_Hoppang", "호빵 더피");
            table.Add("COSTUMENAME_Square", "네모 더피");
            table.Add("COSTUMENAME_PotionBlue", "마나 물약 더피");
            table.Add("COSTUMENAME_PotionRed", "체력 물약 더피");
            table.Add("COSTUMENAME_SoccerBall", "축구공 더피");
            table.Add("COSTUMENAME_Bomb", "폭탄 더피");
            table.Add("COSTUMENAME_OfficeLady", "비서 더피");
            table.Add("COSTUMENAME_OfficeMan", "세일즈맨 더피");
            table.Add("COSTUMENAME_GangBlack", "리젠트 머리 더피");
            table.Add("COSTUMENAME_GangGreen", "올백 머리더피");
            table.Add("COSTUMENAME_GangPink", "모히칸 머리 더피");
            table.Add("COSTUMENAME_Retro", "도트 더피");
            table.Add("COSTUMENAME_Clever", "영리한 더피");
            // A few names depart from the pattern, such as the Stone costume's one-word name;
            // display code should treat each value as a whole and not expect a fixed suffix.
            table.Add("COSTUMENAME_Stone", "돌피");
            table.Add("COSTUMENAME_Girl", "첫사랑 더피");
            table.Add("COSTUMENAME_Soldier", "일병 김 더피");
            table.Add("COSTUMENAME_WhiteBird", "하얀새 더피");
            table.Add("COSTUMENAME_Cactus", "선인장 더피");
            table.Add("COSTUMENAME_Thunderbolt", "감전 된 더피");
            table.Add("COSTUMENAME_God", "갓 더피");
            table.Add("COSTUMENAME_Angel", "천사 더피");
            table.Add("COSTUMENAME_Devil", "악마 더피");
            table.Add("COSTUMENAME_KoreanDressWoman", "신부 더피");
            table.Add("COSTUMENAME_KoreanDressMan", "신랑 더피");
            table.Add("COSTUMENAME_Bruised", "멍든 더피");
            table.Add("COSTUMENAME_Millionaire", "억만장자 더피");
            // "PP" and "AP" are unchanged Latin letters, as in every table.
            table.Add("COSTUMENAME_PenPineapple", "PP");
            table.Add("COSTUMENAME_PenApple", "AP");
            table.Add("COSTUMENAME_Mother", "엄마 더피");
            table.Add("COSTUMENAME_Coin", "동전 더피");
            table.Add("COSTUMENAME_CrystalBall", "수정 구슬 더피");
            table.Add("COSTUMENAME_Block", "블록 더피");
            table.Add("COSTUMENAME_BlockForest", "숲 블록 더피");
            table.Add("COSTUMENAME_BlockGolden", "황금 블록 더피");
            table.Add("COSTUMENAME_ZombieGreen", "초록 좀비 더피");
            table.Add("COSTUMENAME_ZombieRed", "붉은 좀비 더피");
            table.Add("COSTUMENAME_ZombieWhite", "하얀 좀비 더피");
            table.Add("COSTUMENAME_MummyBlack", "검은 미이라 더피");
            table.Add("COSTUMENAME_MummyRed", "빨간 미이라 더피");
            table.Add("COSTUMENAME_MummyYellow", "노란 미이라 더피");
            table.Add("COSTUMENAME_VampireBlack", "검은 흡혈귀 더피");
            table.Add("COSTUMENAME_VampireWhite", "하얀 흡혈귀 더피");
            table.Add("COSTUMENAME_VampireYellow", "노란 흡혈귀 더피");
            table.Add("COSTUMENAME_MaidPink", "분홍 머리 하녀 더피");
            table.Add("COSTUMENAME_MaidBrown", "갈색 머리 하녀 더피");
            table.Add("COSTUMENAME_MaidBlonde", "금발 하녀 더피");
            table.Add("COSTUMENAME_WitchPink", "분홍 마녀 더피");
            table.Add("COSTUMENAME_WitchBlack", "검은 마녀 더피");
            table.Add("COSTUMENAME_WitchGreen", "초록 마녀 더피");
            table.Add("COSTUMENAME_MoonWhite", "하얀 달 더피");
            table.Add("COSTUMENAME_MoonYellow", "노란 달 더피");
            table.Add("COSTUMENAME_GrimReaper", "사신 더피");
            table.Add("COSTUMENAME_Skull", "해골 더피");
            table.Add("COSTUMENAME_Ghost", "유령 더피");
            table.Add("COSTUMENAME_Frankenstein", "프랑켄슈타인 더피");
            table.Add("COSTUMENAME_Pumpkin", "호박 유령 더피");
            // The twelve zodiac names here each end with the Duffy suffix, unlike the English sign
            // names alone.
            table.Add("COSTUMENAME_Aries", "양자리 더피");
            table.Add("COSTUMENAME_Taurus", "황소자리 더피");
            table.Add("COSTUMENAME_Gemini", "쌍둥이자리 더피");
            table.Add("COSTUMENAME_Cancer", "게자리 더피");
            table.Add("COSTUMENAME_Leo", "사자자리 더피");
            table.Add("COSTUMENAME_Virgo", "처녀자리 더피");
            table.Add("COSTUMENAME_Libra", "천칭자리 더피");
            table.Add("COSTUMENAME_Scorpio", "전갈자리 더피");
            table.Add("COSTUMENAME_Sagittarius", "궁수자리 더피");
            table.Add("COSTUMENAME_Capricorn", "염소자리 더피");
            table.Add("COSTUMENAME_Aquarius", "물병자리 더피");
            table.Add("COSTUMENAME_Pisces", "물고기자리 더피");
            // The nine Winter names put the colour first and the season second.
            table.Add("COSTUMENAME_WinterYellow", "노랑 겨울 더피");
            table.Add("COSTUMENAME_WinterRed", "빨강 겨울 더피");
            table.Add("COSTUMENAME_WinterOrange", "주황 겨울 더피");
            table.Add("COSTUMENAME_WinterGreen", "초록 겨울 더피");
            table.Add("COSTUMENAME_WinterBlue", "파랑 겨울 더피");
            table.Add("COSTUMENAME_WinterNavy", "남색 겨울 더피");
            table.Add("COSTUMENAME_WinterViolet", "보라 겨울 더피");
            table.Add("COSTUMENAME_WinterPink", "분홍 겨울 더피");
            table.Add("COSTUMENAME_WinterBlack", "검은 겨울 더피");
            // The Christmas group ends the name section, just before the table is handed over.
            table.Add("COSTUMENAME_Santa", "산타 더피");
            table.Add("COSTUMENAME_Present", "선물 상자 더피");
            table.Add("COSTUMENAME_Wine", "와인 더피");
            table.Add("COSTUMENAME_WaterMelonJuice", "수박 주스 더피");
            table.Add("COSTUMENAME_VinChaud", "뱅쇼 더피");
            table.Add("COSTUMENAME_Turkey", "칠면조 더피");
            table.Add("COSTUMENAME_ChristmasBlock", "크리스마스 블럭 더피");
            table.Add("COSTUMENAME_SnowBall", "스노우볼 더피");
            table.Add("COSTUMENAME_Snowman", "눈사람 더피");
            table.Add("COSTUMENAME_Rudolph", "루돌프 더피");
            table.Add("COSTUMENAME_SantaGiftBag", "산타 선물 상자 더피");

 
            // Passes the Korean table with SystemLanguage.Korean. The enum value, not the method
            // name, identifies the language to AddLanguageData, so a copied method must have this
            // argument changed too.
            SoldeTro.LanguageDatabase.AddLanguageData(UnityEngine.SystemLanguage.Korean, table);
        }

        /// <summary>
        /// Supplies the Simplified Chinese text in the same group order as LoadEnglish. Several
        /// values in this table keep English text, and costume names are given without a Duffy
        /// suffix.
        /// </summary>
        protected override void LoadChineseSimplified() {
            // A fresh table with ordinal, case-sensitive keys; the Chinese values do not affect
            // key matching, which uses only the ASCII key names.
            Dictionary<string, string> table = new Dictionary<string, string>();

			// Same "???" placeholder as in the other tables.
			table.Add("COSTUMENAME_Unknown", "???");
            table.Add("TitleLobby_String_00", "游戏开始");
			table.Add("TitleLobby_String_01", "奖品机不可用");

            // The 6 hours in the gift message is literal, as elsewhere.
            table.Add("Present_Message", "6小时后免费礼品");

			// The PLAY labels are the same English words as in LoadEnglish.
			table.Add("PLAY_Resurrection", "CONTINUE");
			table.Add("PLAY_GameOver", "GAME OVER");

			table.Add("PRICE_Buy", "立即购买");

			table.Add("RESULT_Success", "成功");
			table.Add("RESULT_Fail", "失败");

            // The cost 100 sits inside full-width parentheses （）, which are different code points
            // from ASCII ( ), so a search for "(" would not find them.
            table.Add("RESULT_PrizeMachineButton", "赢得奖金（100金币）");
            table.Add("RESULT_PrizeMachineTitle", "奖品机");

            table.Add("RESULT_PresentTitle", "赠品");
            table.Add("RESULT_PresentButton", "收到礼物");

			table.Add("RESULT_RewardAdsTitle", "电视");
			// 75 coins also sits inside full-width parentheses; the figure is literal.
			table.Add("RESULT_RewardAdsButton", "看电视（75金币奖励）");
			// The 6-minute wait is literal text.
			table.Add("RESULT_RewardAdsMessage", "下一次奖励在6分钟后");

			table.Add("RESULT_ReviewTitle", "评论");
			table.Add("RESULT_ReviewButton", "写评论");

            // Result titles here include the Chinese rendering of Duffy, while the COSTUMENAME
            // values below do not, so the two sets cannot be derived from each other.
            table.Add("RESULT_TVDuffyTitle", "电视达菲");
            table.Add("RESULT_MechanicDuffyTitle", "机器人达菲");
            table.Add("RESULT_GoldDuffyTitle", "金达菲");

			// The Facebook title keeps the Latin uppercase spelling.
			table.Add("RESULT_FacebookTitle", "FACEBOOK");
			table.Add("RESULT_FacebookButton", "喜欢");

            table.Add("RESULT_MountainTitle", "橡果山");
            table.Add("RESULT_BirdForestTitle", "鸟森林");
            table.Add("RESULT_CliffTitle", "悬崖");

            table.Add("RESULT_BirdForestButton", "玩");

			// Tutorial sentences end with the full-width full stop 。.
			table.Add("TUTORIAL_Tap", "轻按屏幕。");
            table.Add("TUTORIAL_StopBlock", "轻按屏幕来停止方块。");
			// This line adds an HP note in ASCII parentheses after the sentence, as does Recovery
			// below; the English tutorial text has no such note.
			table.Add("TUTORIAL_CannotFly", "达菲不能飞，因为它只是一只小鸟。(HP减少)");
			table.Add("TUTORIAL_Recovery", "请帮助达菲的动作。(HP恢复)");
			table.Add("TUTORIAL_Predator", "保护达菲不受森林捕食者的伤害。");


            // The first five loading messages are Chinese.
            table.Add("LOADINIG_Bird", "达菲想要飞翔。");
			table.Add("LOADINIG_Decay", "摇起来！");
			table.Add("LOADINIG_Fake", "请注意脚下。");
			table.Add("LOADINIG_HPRecovery", "达菲需要你的帮助。");
			table.Add("LOADINIG_Spin", "达菲讨厌荆棘。");


            // Gold, Mechanic, Retro and both Gang loading keys hold a single space in this table:
            // non-empty strings, so string.IsNullOrEmpty is false for each.
            table.Add("LOADINIG_Gold", " ");

            table.Add("LOADINIG_Mechanic", " ");

            table.Add("LOADINIG_Retro", " ");

            table.Add("LOADINIG_GangBlack", " ");
            table.Add("LOADINIG_GangGreen", " ");

            // costume

            // desc
            table.Add("COSTUMEDESC_TV", "No Ads");
            table.Add("COSTUMEDESC_Mechanic", "Bonus Coin");
            table.Add("COSTUMEDESC_Gold", "Bonus Reward");

            // name
            table.Add("COSTUMENAME_Duffy", "达菲");
            table.Add("COSTUMENAME_TV", "电视");
            table.Add("COSTUMENAME_Mechanic", "机器人");
            table.Add("COSTUMENAME_Gold", "金");
            table.Add("COSTUMENAME_Red", "赤色");
            table.Add("COSTUMENAME_Orange", "橘红");
            table.Add("COSTUMENAME_Green", "绿色");
            table.Add("COSTUMENAME_Blue", "蓝色");
            table.Add("COSTUMENAME_Navy", "深蓝色");
            table.Add("COSTUMENAME_Violet", "紫色");
            table.Add("COSTUMENAME_Pink", "粉色");
            table.Add("COSTUMENAME_Black", "黑色");
            table.Add("COSTUMENAME_Rainbow", "彩虹");
            table.Add("COSTUMENAME_CakeSkewer", "蛋糕串");
            table.Add("COSTUMENAME_CakeStrawberry", "草莓蛋糕");
            table.Add("COSTUMENAME_CandyOrange", "橙色糖果");
            table.Add("COSTUMENAME_ChickenFried", "炸鸡");
            table.Add("COSTUMENAME_ChickenSmoked", "熏鸡");
            table.Add("COSTUMENAME_CoconutBrown", "椰子");
            table.Add("COSTUMENAME_CoconutGreen", "绿色椰子");
            table.Add("COSTUMENAME_CurriedRice", "咖喱饭");
            table.Add("COSTUMENAME_Daikon", "萝卜");
            table.Add("COSTUMENAME_DeepFriedShrimp", "油煎的虾");
            table.Add("COSTUMENAME_DrinkBeer", "啤酒");
            table.Add("COSTUMENAME_DrinkCola", "可乐");
            // A few names stay in Latin script, such as Gimbap and Takoyaki further on, so this
            // table mixes scripts within the name section.
            table.Add("COSTUMENAME_Gimbap", "Gimbap");
            table.Add("COSTUMENAME_Hotdog", "热狗");
            table.Add("COSTUMENAME_MacaroonChoco", "巧克力杏仁饼干");
            table.Add("COSTUMENAME_MacaroonStrawberry", "草莓杏仁饼干");
            table.Add("COSTUMENAME_MintCottonCandy", "薄荷棉糖");
            table.Add("COSTUMENAME_PinkLollipop", "桃红色棒棒糖");
            table.Add("COSTUMENAME_RiceBall", "饭团");
            table.Add("COSTUMENAME_Pizza", "比萨");
            table.Add("COSTUMENAME_SoupChicken", "鸡汤");
            table.Add("COSTUMENAME_SoupEgg", "蛋汤");
            table.Add("COSTUMENAME_Takoyaki", "Takoyaki");
            table.Add("COSTUMENAME_SushiEgg", "蛋寿司");
            table.Add("COSTUMENAME_SushiSalmon", "三文鱼寿司");
            table.Add("COSTUMENAME_Hoppang", "面包");
            table.Add("COSTUMENAME_Square", "框");
            table.Add("COSTUMENAME_PotionBlue", "蓝色药水");
            table.Add("COSTUMENAME_PotionRed", "红色药水");
            table.Add("COSTUMENAME_SoccerBall", "足球");
            table.Add("COSTUMENAME_Bomb", "炸弹");
            table.Add("COSTUMENAME_OfficeLady", "女士套装");
            table.Add("COSTUMENAME_OfficeMan", "男士套装");
            table.Add("COSTUMENAME_GangBlack", "卡萨诺瓦");
            table.Add("COSTUMENAME_GangGreen", "电单车司机");
            table.Add("COSTUMENAME_GangPink", "欺负");
            table.Add("COSTUMENAME_Retro", "像素");
            table.Add("COSTUMENAME_Clever", "聪明");
            table.Add("COSTUMENAME_Stone", "石");
            table.Add("COSTUMENAME_Girl", "女孩");
            table.Add("COSTUMENAME_Soldier", "士兵");
            table.Add("COSTUMENAME_WhiteBird", "鸟");
            table.Add("COSTUMENAME_Cactus", "仙人掌");
            table.Add("COSTUMENAME_Thunderbolt", "电击");
            table.Add("COSTUMENAME_God", "神");
            table.Add("COSTUMENAME_Angel", "天使");
            table.Add("COSTUMENAME_Devil", "魔鬼");
            table.Add("COSTUMENAME_KoreanDressWoman", "新娘");
            table.Add("COSTUMENAME_KoreanDressMan", "马夫");
            table.Add("COSTUMENAME_Bruised", "伤痕");
            table.Add("COSTUMENAME_Millionaire", "百万富翁");
            // "PP" and "AP" are unchanged here.
            table.Add("COSTUMENAME_PenPineapple", "PP");
            table.Add("COSTUMENAME_PenApple", "AP");
            table.Add("COSTUMENAME_Mother", "母亲");
            table.Add("COSTUMENAME_Coin", "硬币");
            table.Add("COSTUMENAME_CrystalBall", "水晶球");
            table.Add("COSTUMENAME_Block", "块");
            table.Add("COSTUMENAME_BlockForest", "绿色块");
            table.Add("COSTUMENAME_BlockGolden", "金块");
            table.Add("COSTUMENAME_ZombieGreen", "绿色僵尸");
            table.Add("COSTUMENAME_ZombieRed", "红色僵尸");
            table.Add("COSTUMENAME_ZombieWhite", "白色僵尸");
            table.Add("COSTUMENAME_MummyBlack", "黑木乃伊");
            table.Add("COSTUMENAME_MummyRed", "红色乃伊");
            table.Add("COSTUMENAME_MummyYellow", "黄色乃伊");
            table.Add("COSTUMENAME_VampireBlack", "黑色吸血鬼");
            table.Add("COSTUMENAME_VampireWhite", "白色吸血鬼");
            table.Add("COSTUMENAME_VampireYellow", "黄色吸血鬼");
            table.Add("COSTUMENAME_MaidPink", "粉红女仆");
            table.Add("COSTUMENAME_MaidBrown", "棕色女仆");
            table.Add("COSTUMENAME_MaidBlonde", "金发女仆");
            table.Add("COSTUMENAME_WitchPink", "桃红色巫婆");
            table.Add("COSTUMENAME_WitchBlack", "黑女巫婆");
            table.Add("COSTUMENAME_WitchGreen", "绿色巫婆");
            table.Add("COSTUMENAME_MoonWhite", "白色月亮");
            table.Add("COSTUMENAME_MoonYellow", "黄色月亮");
            table.Add("COSTUMENAME_GrimReaper", "死神");
            table.Add("COSTUMENAME_Skull", "头骨");
            table.Add("COSTUMENAME_Ghost", "鬼");
            table.Add("COSTUMENAME_Frankenstein", "科学怪人");
            table.Add("COSTUMENAME_Pumpkin", "杰克灯笼");
            // Twelve zodiac names follow in the standard Aries-to-Pisces order.
            table.Add("COSTUMENAME_Aries", "牡羊座");
            table.Add("COSTUMENAME_Taurus", "牡牛座");
            table.Add("COSTUMENAME_Gemini", "双子座");
            table.Add("COSTUMENAME_Cancer", "蟹座");
            table.Add("COSTUMENAME_Leo", "狮子座");
            table.Add("COSTUMENAME_Virgo", "乙女座");
            table.Add("COSTUMENAME_Libra", "天秤座");
            table.Add("COSTUMENAME_Scorpio", "蠍座");
            table.Add("COSTUMENAME_Sagittarius", "射手座");
            table.Add("COSTUMENAME_Capricorn", "山羊座");
            table.Add("COSTUMENAME_Aquarius", "水瓶座");
            table.Add("COSTUMENAME_Pisces", "鱼座");
            // The Winter names put the season first and the colour second.
            table.Add("COSTUMENAME_WinterYellow", "冬天黄色");
            table.Add("COSTUMENAME_WinterRed", "冬天红色");
            table.Add("COSTUMENAME_WinterOrange", "冬天橘红");
            table.Add("COSTUMENAME_WinterGreen", "冬天绿色");
            table.Add("COSTUMENAME_WinterBlue", "冬天蓝色");
            table.Add("COSTUMENAME_WinterNavy", "冬天深蓝色");
            table.Add("COSTUMENAME_WinterViolet", "冬天紫色");
            table.Add("COSTUMENAME_WinterPink", "冬天桃红色");
            table.Add("COSTUMENAME_WinterBlack", "冬天黑色");
            // The Christmas group closes the names.
            table.Add("COSTUMENAME_Santa", "圣诞老人");
            table.Add("COSTUMENAME_Present", "现在");
            table.Add("COSTUMENAME_Wine", "酒");
            table.Add("COSTUMENAME_WaterMelonJuice", "西瓜汁");
            table.Add("COSTUMENAME_VinChaud", "热酒");
            table.Add("COSTUMENAME_Turkey", "火鸡");
            table.Add("COSTUMENAME_ChristmasBlock", "圣诞节座");
            table.Add("COSTUMENAME_SnowBall", "雪球");
            table.Add("COSTUMENAME_Snowman", "雪人");
            table.Add("COSTUMENAME_Rudolph", "鲁道夫");
            table.Add("COSTUMENAME_SantaGiftBag", "圣诞老人礼盒");


            // Passes the table with SystemLanguage.ChineseSimplified, a value separate from
            // ChineseTraditional, so each of the two Chinese tables is registered under its own
            // enum value.
            SoldeTro.LanguageDatabase.AddLanguageData(UnityEngine.SystemLanguage.ChineseSimplified, table);
        }

        /// <summary>
        /// Supplies the Traditional Chinese text in the same group order. Many values are identical
        /// to those in LoadChineseSimplified, while others use traditional forms; each table is
        /// still built and registered on its own.
        /// </summary>
        protected override void LoadChineseTraditional() {
            // A fresh table; nothing is shared with the Simplified Chinese method, so an edit
            // there does not appear here.
            Dictionary<string, string> table = new Dictionary<string, string>();

			// Same "???" placeholder.
			table.Add("COSTUMENAME_Unknown", "???");
            table.Add("TitleLobby_String_00", "遊戲開始");
			table.Add("TitleLobby_String_01", "獎品機不可用");

            // The 6 hours is literal in this message too.
            table.Add("Present_Message", "6小時後免費禮品");

			// The PLAY labels are the English words, as in the Simplified table.
			table.Add("PLAY_Resurrection", "CONTINUE");
			table.Add("PLAY_GameOver", "GAME OVER");

			table.Add("PRICE_Buy", "立即購買");

			table.Add("RESULT_Success", "成功");
			table.Add("RESULT_Fail", "失敗");

            // 100 coins inside full-width parentheses, a literal figure.
            table.Add("RESULT_PrizeMachineButton", "贏得獎金（100金幣）");
            table.Add("RESULT_PrizeMachineTitle", "獎品機");

            table.Add("RESULT_PresentTitle", "贈品");
            table.Add("RESULT_PresentButton", "收到禮物");

			table.Add("RESULT_RewardAdsTitle", "電視");
			// 75 coins in full-width parentheses, again literal.
			table.Add("RESULT_RewardAdsButton", "看電視（75金幣獎勵）");
			// 6 minutes is literal.
			table.Add("RESULT_RewardAdsMessage", "下一次獎勵在6分鐘後");

			table.Add("RESULT_ReviewTitle", "評論");
			table.Add("RESULT_ReviewButton", "寫評論");

            // The result titles add the Chinese rendering of Duffy after the descriptor, like the
            // Simplified table.
            table.Add("RESULT_TVDuffyTitle", "电视達菲");
            table.Add("RESULT_MechanicDuffyTitle", "机器人達菲");
            table.Add("RESULT_GoldDuffyTitle", "金達菲");

			// The Facebook title keeps the Latin spelling.
			table.Add("RESULT_FacebookTitle", "FACEBOOK");
			table.Add("RESULT_FacebookButton", "喜歡");

            table.Add("RESULT_MountainTitle", "橡果山");
            table.Add("RESULT_BirdForestTitle", "鳥森林");
            table.Add("RESULT_CliffTitle", "懸崖");

            table.Add("RESULT_BirdForestButton", "玩");

			// Tutorial lines end with the full-width full stop.
			table.Add("TUTORIAL_Tap", "輕按螢幕。");
			table.Add("TUTORIAL_StopBlock", "點擊螢幕停止方塊。");
			// The HP note here is preceded by a space inside the string, unlike the Simplified
			// table's version; the texts are separate literals.
			table.Add("TUTORIAL_CannotFly", "達菲不能飛，因為它只是一隻小鳥。 (HP減少)");
			table.Add("TUTORIAL_Recovery", "請幫助達菲的動作。 (HP恢復)");
			table.Add("TUTORIAL_Predator", "保護達菲不受森林捕食者的傷害。");


            // Loading messages use traditional forms.
            table.Add("LOADINIG_Bird", "達菲想要飛翔。");
			table.Add("LOADINIG_Decay", "搖起來！");
			table.Add("LOADINIG_Fake", "請注意腳下。");
			table.Add("LOADINIG_HPRecovery", "達菲需要你的幫助。");
			table.Add("LOADINIG_Spin", "達菲討厭荊棘。");


            // The Gold, Mechanic, Retro and Gang loading keys hold a single space, so they exist
            // and are non-empty.
            table.Add("LOADINIG_Gold", " ");

            table.Add("LOADINIG_Mechanic", " ");

            table.Add("LOADINIG_Retro", " ");

            table.Add("LOADINIG_GangBlack", " ");
            table.Add("LOADINIG_GangGreen", " ");

            // costume

            // desc
            table.Add("COSTUMEDESC_TV", "No Ads");
            table.Add("COSTUMEDESC_Mechanic", "Bonus Coin");
            table.Add("COSTUMEDESC_Gold", "Bonus Reward");

            // name
            table.Add("COSTUMENAME_Duffy", "達菲");
            table.Add("COSTUMENAME_TV", "电视");
            table.Add("COSTUMENAME_Mechanic", "机器人");
            table.Add("COSTUMENAME_Gold", "金");
            table.Add("COSTUMENAME_Red", "赤色");
            table.Add("COSTUMENAME_Orange", "橘红");
            table.Add("COSTUMENAME_Green", "绿色");
            table.Add("COSTUMENAME_Blue", "蓝色");
            table.Add("COSTUMENAME_Navy", "深蓝色");
            table.Add("COSTUMENAME_Violet", "紫色");
            table.Add("COSTUMENAME_Pink", "粉色");
            table.Add("COSTUMENAME_Black", "黑色");
            table.Add("COSTUMENAME_Rainbow", "彩虹");
            table.Add("COSTUMENAME_CakeSkewer", "蛋糕串");
            table.Add("COSTUMENAME_CakeStrawberry", "草莓蛋糕");
            table.Add("COSTUMENAME_CandyOrange", "橙色糖果");
            table.Add("COSTUMENAME_ChickenFried", "炸鸡");
            table.Add("COSTUMENAME_ChickenSmoked", "熏鸡");
            table.Add("COSTUMENAME_CoconutBrown", "椰子");
            table.Add("COSTUMENAME_CoconutGreen", "绿色椰子");
            table.Add("COSTUMENAME_CurriedRice", "咖喱饭");
            table.Add("COSTUMENAME_Daikon", "萝卜");
            table.Add("COSTUMENAME_DeepFriedShrimp", "油煎的虾");
            table.Add("COSTUMENAME_DrinkBeer", "啤酒");
            table.Add("COSTUMENAME_DrinkCola", "可乐");
            table.Add("COSTUMENAME_Gimbap", "Gimbap");
            table.Add("COSTUMENAME_Hotdog", "热狗");
            table.Add("COSTUMENAME_MacaroonChoco", "巧克力杏仁餅乾");
            table.Add("COSTUMENAME_MacaroonStrawberry", "草莓杏仁餅乾");
            table.Add("COSTUMENAME_MintCottonCandy", "薄荷棉糖");
            table.Add("COSTUMENAME_PinkLollipop", "桃红色棒棒糖");
            table.Add("COSTUMENAME_RiceBall", "饭团");
            table.Add("COSTUMENAME_Pizza", "比萨");
            table.Add("COSTUMENAME_SoupChicken", "鸡汤");
            table.Add("COSTUMENAME_SoupEgg", "蛋汤");
            table.Add("COSTUMENAME_Takoyaki", "Takoyaki");
            table.Add("COSTUMENAME_SushiEgg", "蛋寿司");
            table.Add("COSTUMENAME_SushiSalmon", "三文鱼寿司");
            table.Add("COSTUMENAME_Hoppang", "面包");
            table.Add("COSTUMENAME_Square", "框");
            table.Add("COSTUMENAME_PotionBlue", "蓝色药水");
            table.Add("COSTUMENAME_PotionRed", "红色药水");
            table.Add("COSTUMENAME_SoccerBall", "足球");
            table.Add("COSTUMENAME_Bomb", "炸弹");
            table.Add("COSTUMENAME_OfficeLady", "女士套装");
            table.Add("COSTUMENAME_OfficeMan", "男士套装");
            table.Add("COSTUMENAME_GangBlack", "卡萨诺瓦");
            // A few entries, such as this one, use traditional forms where the Simplified table
            // has simplified ones.
            table.Add("COSTUMENAME_GangGreen", "電單車司機");
            table.Add("COSTUMENAME_GangPink", "欺负");
            table.Add("COSTUMENAME_Retro", "像素");
            table.Add("COSTUMENAME_Clever", "聪明");
            table.Add("COSTUMENAME_Stone", "石");
            table.Add("COSTUMENAME_Girl", "女孩");
            table.Add("COSTUMENAME_Soldier", "士兵");
            table.Add("COSTUMENAME_WhiteBird", "鸟");
            table.Add("COSTUMENAME_Cactus", "仙人掌");
            table.Add("COSTUMENAME_Thunderbolt", "电击");
            table.Add("COSTUMENAME_God", "神");
            table.Add("COSTUMENAME_Angel", "天使");
            table.Add("COSTUMENAME_Devil", "魔鬼");
            table.Add("COSTUMENAME_KoreanDressWoman", "新娘");
            table.Add("COSTUMENAME_KoreanDressMan", "马夫");
            table.Add("COSTUMENAME_Bruised", "伤痕");
            table.Add("COSTUMENAME_Millionaire", "百万富翁");
            // "PP" and "AP" are unchanged.
            table.Add("COSTUMENAME_PenPineapple", "PP");
            table.Add("COSTUMENAME_PenApple", "AP");
            table.Add("COSTUMENAME_Mother", "母亲");
            table.Add("COSTUMENAME_Coin", "硬币");
            table.Add("COSTUMENAME_CrystalBall", "水晶球");
            table.Add("COSTUMENAME_Block", "块");
            table.Add("COSTUMENAME_BlockForest", "绿色块");
            table.Add("COSTUMENAME_BlockGolden", "金块");
            table.Add("COSTUMENAME_ZombieGreen", "绿色僵尸");
            table.Add("COSTUMENAME_ZombieRed", "红色僵尸");
            table.Add("COSTUMENAME_ZombieWhite", "白色僵尸");
            table.Add("COSTUMENAME_MummyBlack", "黑木乃伊");
            table.Add("COSTUMENAME_MummyRed", "红色乃伊");
            table.Add("COSTUMENAME_MummyYellow", "黄色乃伊");
            table.Add("COSTUMENAME_VampireBlack", "黑色吸血鬼");
            table.Add("COSTUMENAME_VampireWhite", "白色吸血鬼");
            table.Add("COSTUMENAME_VampireYellow", "黄色吸血鬼");
            table.Add("COSTUMENAME_MaidPink", "粉红女仆");
            table.Add("COSTUMENAME_MaidBrown", "棕色女仆");
            table.Add("COSTUMENAME_MaidBlonde", "金发女仆");
            table.Add("COSTUMENAME_WitchPink", "桃红色巫婆");
            table.Add("COSTUMENAME_WitchBlack", "黑女巫婆");
            table.Add("COSTUMENAME_WitchGreen", "绿色巫婆");
            table.Add("COSTUMENAME_MoonWhite", "白色月亮");
            table.Add("COSTUMENAME_MoonYellow", "黄色月亮");
            table.Add("COSTUMENAME_GrimReaper", "死神");
            table.Add("COSTUMENAME_Skull", "头骨");
            table.Add("COSTUMENAME_Ghost", "鬼");
            table.Add("COSTUMENAME_Frankenstein", "科学怪人");
            table.Add("COSTUMENAME_Pumpkin", "傑克燈籠");
            // The zodiac block runs in the usual order.
            table.Add("COSTUMENAME_Aries", "牡羊座");
            table.Add("COSTUMENAME_Taurus", "牡牛座");
            table.Add("COSTUMENAME_Gemini", "雙子座");
            table.Add("COSTUMENAME_Cancer", "蟹座");
            table.Add("COSTUMENAME_Leo", "獅子座");
            table.Add("COSTUMENAME_Virgo", "乙女座");
            table.Add("COSTUMENAME_Libra", "天秤座");
            table.Add("COSTUMENAME_Scorpio", "蠍座");
            table.Add("COSTUMENAME_Sagittarius", "射手座");
            table.Add("COSTUMENAME_Capricorn", "山羊座");
            table.Add("COSTUMENAME_Aquarius", "水瓶座");
            table.Add("COSTUMENAME_Pisces", "魚座");
            // The Winter names in this table use traditional forms.
            table.Add("COSTUMENAME_WinterYellow", "冬天黃色");
            table.Add("COSTUMENAME_WinterRed", "冬天紅色");
            table.Add("COSTUMENAME_WinterOrange", "冬天橘紅");
            table.Add("COSTUMENAME_WinterGreen", "冬天綠色");
            table.Add("COSTUMENAME_WinterBlue", "冬天藍色");
            table.Add("COSTUMENAME_WinterNavy", "冬天深藍色");
            table.Add("COSTUMENAME_WinterViolet", "冬天紫色");
            table.Add("COSTUMENAME_WinterPink", "冬天桃紅色");
            table.Add("COSTUMENAME_WinterBlack", "冬天黑色");
            // The Christmas group closes the names.
            table.Add("COSTUMENAME_Santa", "聖誕老人");
            table.Add("COSTUMENAME_Present", "現在");
            table.Add("COSTUMENAME_Wine", "酒");
            table.Add("COSTUMENAME_WaterMelonJuice", "西瓜汁");
            table.Add("COSTUMENAME_VinChaud", "熱酒");
            table.Add("COSTUMENAME_Turkey", "火雞");
            table.Add("COSTUMENAME_ChristmasBlock", "聖誕節座");
            table.Add("COSTUMENAME_SnowBall", "雪球");
            table.Add("COSTUMENAME_Snowman", "雪人");
            table.Add("COSTUMENAME_Rudolph", "魯道夫");
            table.Add("COSTUMENAME_SantaGiftBag", "聖誕老人禮盒");
 
            // Registers with SystemLanguage.ChineseTraditional, the only link between this table
            // and its language.
            SoldeTro.LanguageDatabase.AddLanguageData(UnityEngine.SystemLanguage.ChineseTraditional, table);
        }

        /// <summary>
        /// Supplies the Japanese text in the same group order. Costume names here are the
        /// descriptor alone, mostly in katakana, without a Duffy suffix.
        /// </summary>
        protected override void LoadJapanese() {
            // A fresh table with the default ordinal key comparer.
            Dictionary<string, string> table = new Dictionary<string, string>();

			// Same "???" placeholder.
			table.Add("COSTUMENAME_Unknown", "???");
            table.Add("TitleLobby_String_00", "ゲームスタート");
			table.Add("TitleLobby_String_01", "プライズマシンからは利用できません");

            // The 6-hour gift wait is literal.
            table.Add("Present_Message", "6時間後に無料ギフト");

			// The PLAY labels are the English words.
			table.Add("PLAY_Resurrection", "CONTINUE");
			table.Add("PLAY_GameOver", "GAME OVER");

			table.Add("PRICE_Buy", "今買う");

			table.Add("RESULT_Success", "成功");
			table.Add("RESULT_Fail", "失敗");

            // The 100-coin cost sits in full-width parentheses.
            table.Add("RESULT_PrizeMachineButton", "賞獲得（100コイン）");
            table.Add("RESULT_PrizeMachineTitle", "プライズマシン");

            table.Add("RESULT_PresentTitle", "無料ギフト");
            table.Add("RESULT_PresentButton", "ギフトを受け取りとる");

			table.Add("RESULT_RewardAdsTitle", "テレビ");
			// The 75-coin reward sits in full-width parentheses.
			table.Add("RESULT_RewardAdsButton", "テレビを見る（報酬75コイン）");
			// The 6-minute wait is literal.
			table.Add("RESULT_RewardAdsMessage", "次の報酬は6分後");

			table.Add("RESULT_ReviewTitle", "レビュー");
			table.Add("RESULT_ReviewButton", "レビューを書く");

            // Result titles append the katakana Duffy to the descriptor, while the matching
            // COSTUMENAME values below do not.
            table.Add("RESULT_TVDuffyTitle", "テレビダフィー");
            table.Add("RESULT_MechanicDuffyTitle", "ロボットダフィー");
            table.Add("RESULT_GoldDuffyTitle", "ゴールドダフィー");

			// Unlike the tables before it, this table writes the Facebook title in katakana
			// instead of the Latin uppercase form.
			table.Add("RESULT_FacebookTitle", "フェイスブック");
			table.Add("RESULT_FacebookButton", "いいね");

            table.Add("RESULT_MountainTitle", "どんぐり丘");
            table.Add("RESULT_BirdForestTitle", "鳥の森");
            table.Add("RESULT_CliffTitle", "崖");

            table.Add("RESULT_BirdForestButton", "遊ぶ");

			// Tutorial lines end with the full-width full stop.
			table.Add("TUTORIAL_Tap", "画面をタップする。");
			table.Add("TUTORIAL_StopBlock", "画面をタップしてブロックを停止する。");
			// The HP notes here use full-width parentheses, unlike the ASCII ones in the Chinese
			// tables.
			table.Add("TUTORIAL_CannotFly", "ダフィーは小さい鳥なので飛べません。（HPの減少）");
			table.Add("TUTORIAL_Recovery", "ダフィーの動きを助けてください。（HP回復）");
			table.Add("TUTORIAL_Predator", "森の捕食者からダフィーを保護する。");


            // The five loading messages are Japanese sentences.
            table.Add("LOADINIG_Bird", "ダフィーは飛びたい。");
			table.Add("LOADINIG_Decay", "急げ！");
			table.Add("LOADINIG_Fake", "足元に気をつけてください。");
			table.Add("LOADINIG_HPRecovery", "ダフィーはあなたの助けを必要としています。");
			table.Add("LOADINIG_Spin", "ダフィーは、いばらが嫌いです。");

            // The Gold, Mechanic, Retro and Gang loading keys hold a single space, a non-empty
            // string.
            table.Add("LOADINIG_Gold", " ");

            table.Add("LOADINIG_Mechanic", " ");

            table.Add("LOADINIG_Retro", " ");

            table.Add("LOADINIG_GangBlack", " ");
            table.Add("LOADINIG_GangGreen", " ");

            // costume

            // desc
            table.Add("COSTUMEDESC_TV", "No Ads");
            table.Add("COSTUMEDESC_Mechanic", "Bonus Coin");
            table.Add("COSTUMEDESC_Gold", "Bonus Reward");

            // name
            table.Add("COSTUMENAME_Duffy", "ダフィー");
            table.Add("COSTUMENAME_TV", "テレビ");
            table.Add("COSTUMENAME_Mechanic", "ロボット");
            table.Add("COSTUMENAME_Gold", "ゴールド");
            table.Add("COSTUMENAME_Red", "レッド");
            table.Add("COSTUMENAME_Orange", "オレンジ");
            table.Add("COSTUMENAME_Green", "グリーン");
            table.Add("COSTUMENAME_Blue", "ブルー");
            table.Add("COSTUMENAME_Navy", "ネービー");
            table.Add("COSTUMENAME_Violet", "バイオレット");
            table.Add("COSTUMENAME_Pink", "ピンク");
            table.Add("COSTUMENAME_Black", "ブラック");
            table.Add("COSTUMENAME_Rainbow", "虹");
            table.Add("COSTUMENAME_CakeSkewer", "ケーキ串");
            table.Add("COSTUMENAME_CakeStrawberry", "ストロベリーケーキ");
            table.Add("COSTUMENAME_CandyOrange", "オレンジキャンディ");
            table.Add("COSTUMENAME_ChickenFried", "味付けチキン");
            table.Add("COSTUMENAME_ChickenSmoked", "スモークチキン");
            table.Add("COSTUMENAME_CoconutBrown", "ココナッツ");
            // Some names join their words with the middle dot ・, which is part of the stored text
            // and is not added by any code here.
            table.Add("COSTUMENAME_CoconutGreen", "グリーン・ココナッツ");
            table.Add("COSTUMENAME_CurriedRice", "カリーライス");
            table.Add("COSTUMENAME_Daikon", "だいこん");
            table.Add("COSTUMENAME_DeepFriedShrimp", "エビフライ");
            table.Add("COSTUMENAME_DrinkBeer", "ビール");
            table.Add("COSTUMENAME_DrinkCola", "コーラ");
            table.Add("COSTUMENAME_Gimbap", "のり巻き");
            table.Add("COSTUMENAME_Hotdog", "ホットドッグ");
            table.Add("COSTUMENAME_MacaroonChoco", "チョコレートマカロン");
            table.Add("COSTUMENAME_MacaroonStrawberry", "ストロベリーマカロン");
            table.Add("COSTUMENAME_MintCottonCandy", "ミントコットンキャンディ");
            table.Add("COSTUMENAME_PinkLollipop", "ピンクロリポップ");
            table.Add("COSTUMENAME_RiceBall", "おにぎり");
            table.Add("COSTUMENAME_Pizza", "ピザ");
            table.Add("COSTUMENAME_SoupChicken", "チキンスープ");
            table.Add("COSTUMENAME_SoupEgg", "茶碗蒸し");
            table.Add("COSTUMENAME_Takoyaki", "たこ焼き");
            table.Add("COSTUMENAME_SushiEgg", "玉子焼き寿司");
            table.Add("COSTUMENAME_SushiSalmon", "サーモン寿司");
            table.Add("COSTUMENAME_Hoppang", "パン");
            table.Add("COSTUMENAME_Square", "ボックス");
            table.Add("COSTUMENAME_PotionBlue", "ブルーポーション");
            table.Add("COSTUMENAME_PotionRed", "レッドポーション");
            table.Add("COSTUMENAME_SoccerBall", "サッカーボール");
            table.Add("COSTUMENAME_Bomb", "爆弾");
            table.Add("COSTUMENAME_OfficeLady", "女性のスーツ");
            table.Add("COSTUMENAME_OfficeMan", "メンズのスーツ");
            table.Add("COSTUMENAME_GangBlack", "カサノバ");
            table.Add("COSTUMENAME_GangGreen", "バイクに乗る人");
            table.Add("COSTUMENAME_GangPink", "いじめっ子");
            table.Add("COSTUMENAME_Retro", "ピクセル");
            table.Add("COSTUMENAME_Clever", "賢いです");
            table.Add("COSTUMENAME_Stone", "石");
            table.Add("COSTUMENAME_Girl", "初恋");
            table.Add("COSTUMENAME_Soldier", "兵士");
            table.Add("COSTUMENAME_WhiteBird", "鳥");
            table.Add("COSTUMENAME_Cactus", "サボテン");
            table.Add("COSTUMENAME_Thunderbolt", "エレクトリックショック");
            table.Add("COSTUMENAME_God", "神");
            table.Add("COSTUMENAME_Angel", "天使");
            table.Add("COSTUMENAME_Devil", "悪魔");
            table.Add("COSTUMENAME_KoreanDressWoman", "花嫁");
            table.Add("COSTUMENAME_KoreanDressMan", "新郎");
            table.Add("COSTUMENAME_Bruised", "あざ");
            table.Add("COSTUMENAME_Millionaire", "ミリオネア");
            // "PP" and "AP" are unchanged.
            table.Add("COSTUMENAME_PenPineapple", "PP");
            table.Add("COSTUMENAME_PenApple", "AP");
            table.Add("COSTUMENAME_Mother", "ママ");
            table.Add("COSTUMENAME_Coin", "コイン");
            table.Add("COSTUMENAME_CrystalBall", "クリスタルボール");
            table.Add("COSTUMENAME_Block", "ブロック");
            table.Add("COSTUMENAME_BlockForest", "グリーン・ブロック");
            table.Add("COSTUMENAME_BlockGolden", "ゴールド・ブロック");
            table.Add("COSTUMENAME_ZombieGreen", "グリーン・ゾンビ");
            table.Add("COSTUMENAME_ZombieRed", "レッド・ゾンビ");
            table.Add("COSTUMENAME_ZombieWhite", "ホワイト・ゾンビ");
            table.Add("COSTUMENAME_MummyBlack", "ブラック・ミイラ");
            table.Add("COSTUMENAME_MummyRed", "レッド・ミイラ");
            table.Add("COSTUMENAME_MummyYellow", "イエロー・ミイラ");
            table.Add("COSTUMENAME_VampireBlack", "ブラック・ヴァンパイア");
            table.Add("COSTUMENAME_VampireWhite", "ホワイト・ヴァンパイア");
            table.Add("COSTUMENAME_VampireYellow", "イエロー・ヴァンパイア");
            table.Add("COSTUMENAME_MaidPink", "ピンクの髪・メイド");
            table.Add("COSTUMENAME_MaidBrown", "茶色の髪・メイド");
            table.Add("COSTUMENAME_MaidBlonde", "ブロンド・メイド");
            table.Add("COSTUMENAME_WitchPink", "淡紅色の魔女");
            table.Add("COSTUMENAME_WitchBlack", "黒色の魔女");
            table.Add("COSTUMENAME_WitchGreen", "緑色の魔女");
            table.Add("COSTUMENAME_MoonWhite", "白い月");
            table.Add("COSTUMENAME_MoonYellow", "黄色の月");
            table.Add("COSTUMENAME_GrimReaper", "死神");
            table.Add("COSTUMENAME_Skull", "頭蓋骨");
            table.Add("COSTUMENAME_Ghost", "ゴースト");
            table.Add("COSTUMENAME_Frankenstein", "フランケンシュタイン");
            table.Add("COSTUMENAME_Pumpkin", "ジャック-O'-ランタン");
            // The zodiac names use the Japanese sign names, in the usual order.
            table.Add("COSTUMENAME_Aries", "おひつじ座");
            table.Add("COSTUMENAME_Taurus", "おうし座");
            table.Add("COSTUMENAME_Gemini", "ふたご座");
            table.Add("COSTUMENAME_Cancer", "かに座");
            table.Add("COSTUMENAME_Leo", "しし座");
            table.Add("COSTUMENAME_Virgo", "おとめ座");
            table.Add("COSTUMENAME_Libra", "てんびん座");
            table.Add("COSTUMENAME_Scorpio", "さそり座");
            table.Add("COSTUMENAME_Sagittarius", "いて座");
            table.Add("COSTUMENAME_Capricorn", "やぎ座");
            table.Add("COSTUMENAME_Aquarius", "みずがめ座");
            table.Add("COSTUMENAME_Pisces", "うお座");
            // The Winter names vary in word order from entry to entry; each is a separate literal.
            table.Add("COSTUMENAME_WinterYellow", "黄色の冬");
            table.Add("COSTUMENAME_WinterRed", "レッド冬");
            table.Add("COSTUMENAME_WinterOrange", "オレンジ冬");
            table.Add("COSTUMENAME_WinterGreen", "冬のグリーン");
            table.Add("COSTUMENAME_WinterBlue", "冬のブルー");
            table.Add("COSTUMENAME_WinterNavy", "冬のダークブルー");
            table.Add("COSTUMENAME_WinterViolet", "パープル冬");
            table.Add("COSTUMENAME_WinterPink", "冬のピンク");
            table.Add("COSTUMENAME_WinterBlack", "黒冬");
            // The Christmas group closes the names.
            table.Add("COSTUMENAME_Santa", "サンタ");
            table.Add("COSTUMENAME_Present", "プレゼント");
            table.Add("COSTUMENAME_Wine", "ワイン");
            table.Add("COSTUMENAME_WaterMelonJuice", "スイカジュース");
            table.Add("COSTUMENAME_VinChaud", "ホットワイン");
            table.Add("COSTUMENAME_Turkey", "七面鳥");
            table.Add("COSTUMENAME_ChristmasBlock", "クリスマスブロック");
            table.Add("COSTUMENAME_SnowBall", "スノーボール");
            table.Add("COSTUMENAME_Snowman", "雪だるま");
            table.Add("COSTUMENAME_Rudolph", "ルドルフ");
            table.Add("COSTUMENAME_SantaGiftBag", "サンタギフトボックス");


            // Registers the table with SystemLanguage.Japanese.
            SoldeTro.LanguageDatabase.AddLanguageData(UnityEngine.SystemLanguage.Japanese, table);
        }

        /// <summary>
        /// Supplies the German text in the same group order as LoadEnglish. Costume names are the
        /// descriptor alone. Some LOADINIG values are empty strings rather than a single space.
        /// </summary>
        protected override void LoadGerman() {
            // A fresh table; the German umlauts in values have no effect on key matching.
            Dictionary<string, string> table = new Dictionary<string, string>();

			// Same "???" placeholder.
			table.Add("COSTUMENAME_Unknown", "???");
            table.Add("TitleLobby_String_00", "Spielbeginn");
			table.Add("TitleLobby_String_01", "Nicht in der Preis-Maschine verfügbar");

            // The 6 hours is literal.
            table.Add("Present_Message", "Gratis-Geschenk nach 6 Stunden");

			// The PLAY labels are the English words.
			table.Add("PLAY_Resurrection", "CONTINUE");
			table.Add("PLAY_GameOver", "GAME OVER");

			// The buy label is uppercase like the English one.
			table.Add("PRICE_Buy", "JETZT KAUFEN");

			table.Add("RESULT_Success", "ERFOLG");
			table.Add("RESULT_Fail", "FEHLSCHLAG");

            // The 100-coin cost sits in ASCII parentheses here.
            table.Add("RESULT_PrizeMachineButton", "Gewinn ein Preisgeld (100 Münzen)");
            table.Add("RESULT_PrizeMachineTitle", "PREIS-MASCHINE");

            table.Add("RESULT_PresentTitle", "GRATIS-GESCHENK");
            table.Add("RESULT_PresentButton", "Ein Geschenk erhalten");

			table.Add("RESULT_RewardAdsTitle", "FERNSEHEN");
			// The 75-coin reward, literal, in ASCII parentheses.
			table.Add("RESULT_RewardAdsButton", "Schau TV (Belohnung 75 Münzen)");
			// The 6-minute wait is literal.
			table.Add("RESULT_RewardAdsMessage", "Nächste Belohnung in 6 Minuten");

			table.Add("RESULT_ReviewTitle", "ÜBERPRÜFUNG");
			table.Add("RESULT_ReviewButton", "Eine Bewertung schreiben");

            // Result titles pair a German descriptor with "Duffy".
            table.Add("RESULT_TVDuffyTitle", "Fernsehen Duffy");
            table.Add("RESULT_MechanicDuffyTitle", "Roboter Duffy");
            table.Add("RESULT_GoldDuffyTitle", "Gold Duffy");

			// The Facebook title keeps the Latin uppercase spelling.
			table.Add("RESULT_FacebookTitle", "FACEBOOK");
			table.Add("RESULT_FacebookButton", "Gefällt mir");

            // The location titles are uppercase except for the cliff title, which is in mixed
            // case; each is a separate literal.
            table.Add("RESULT_MountainTitle", "EICHEL HÜGEL");
            table.Add("RESULT_BirdForestTitle", "WALDVÖGEL");
            table.Add("RESULT_CliffTitle", "Klippe");

            table.Add("RESULT_BirdForestButton", "Spielen");

			// Tutorial sentences end with full stops.
			table.Add("TUTORIAL_Tap", "Auf den Bildschirm tippen.");
			table.Add("TUTORIAL_StopBlock", "Auf den Bildschirm tippen, um den Block zu stoppen.");
			// The note in parentheses uses "GP" in place of HP; it is part of the literal text.
			table.Add("TUTORIAL_CannotFly", "Duffy kann nicht fliegen, weil er nur ein kleiner Vogel ist. (GP-Abnahme)");
			table.Add("TUTORIAL_Recovery", "Hilf Duffy bitte bei der Bewegung. (GP-Wiederherstellung)");
			table.Add("TUTORIAL_Predator", "Schütze Duffy vor Feinden im Wald.");


            // The five loading messages are German.
            table.Add("LOADINIG_Bird", "Duffy möchte fliegen.");
			table.Add("LOADINIG_Decay", "Schütteln!");
			table.Add("LOADINIG_Fake", "Pass bitte auf, wo du hintrittst.");
			table.Add("LOADINIG_HPRecovery", "Duffy braucht deine Hilfe.");
			table.Add("LOADINIG_Spin", "Duffy hasst Dornbüsche.");


            // Gold and Mechanic hold the empty string here, while Retro and the Gang keys below
            // hold a single space. string.IsNullOrEmpty is true for the first two and false for
            // the rest, so code that tests loading text that way treats them differently.
            table.Add("LOADINIG_Gold", "");

            table.Add("LOADINIG_Mechanic", "");

            table.Add("LOADINIG_Retro", " ");

            table.Add("LOADINIG_GangBlack", " ");
            table.Add("LOADINIG_GangGreen", " ");

            // costume

            // desc
            table.Add("COSTUMEDESC_TV", "No Ads");
            table.Add("COSTUMEDESC_Mechanic", "Bonus Coin");
            table.Add("COSTUMEDESC_Gold", "Bonus Reward");

            // name
            table.Add("COSTUMENAME_Duffy", "Duffy");
            table.Add("COSTUMENAME_TV", "Fernsehen");
            table.Add("COSTUMENAME_Mechanic", "Roboter");
            table.Add("COSTUMENAME_Gold", "Gold");
            table.Add("COSTUMENAME_Red", "Rot");
            table.Add("COSTUMENAME_Orange", "Orange");
            table.Add("COSTUMENAME_Green", "Grün");
            table.Add("COSTUMENAME_Blue", "Blau");
            table.Add("COSTUMENAME_Navy", "Dunkelblau");
            table.Add("COSTUMENAME_Violet", "Violett");
            table.Add("COSTUMENAME_Pink", "Rosa");
            table.Add("COSTUMENAME_Black", "Schwarz");
            table.Add("COSTUMENAME_Rainbow", "Regenbogen");
            table.Add("COSTUMENAME_CakeSkewer", "Kuchenspieß");
            table.Add("COSTUMENAME_CakeStrawberry", "Erdbeerkuchen");
            // Several names are two-word German phrases; nothing here limits length, so any limit
            // depends on where the text is drawn.
            table.Add("COSTUMENAME_CandyOrange", "Orange Süßigkeit");
            table.Add("COSTUMENAME_ChickenFried", "Gebratenes Huhn");
            table.Add("COSTUMENAME_ChickenSmoked", "Geräuchertes Huhn");
            table.Add("COSTUMENAME_CoconutBrown", "Kokosnuss");
            table.Add("COSTUMENAME_CoconutGreen", "Grüne Kokosnuss");
            table.Add("COSTUMENAME_CurriedRice", "Curry-Reis");
            table.Add("COSTUMENAME_Daikon", "Rettich");
            table.Add("COSTUMENAME_DeepFriedShrimp", "Gebratene Garnelen");
            table.Add("COSTUMENAME_DrinkBeer", "Bier");
            table.Add("COSTUMENAME_DrinkCola", "Cola");
            table.Add("COSTUMENAME_Gimbap", "Gimbap");
            table.Add("COSTUMENAME_Hotdog", "Hotdog");
            table.Add("COSTUMENAME_MacaroonChoco", "Schokoladen Makronen");
            table.Add("COSTUMENAME_MacaroonStrawberry", "Strawberry Makronen");
            table.Add("COSTUMENAME_MintCottonCandy", "Minze-Zuckerwatte");
            table.Add("COSTUMENAME_PinkLollipop", "Rosa Lutscher");
            table.Add("COSTUMENAME_RiceBall", "Reisbällchen");
            table.Add("COSTUMENAME_Pizza", "Pizza");
            table.Add("COSTUMENAME_SoupChicken", "Hühnersuppe");
            table.Add("COSTUMENAME_SoupEgg", "Eiersuppe");
            table.Add("COSTUMENAME_Takoyaki", "Takoyaki");
            table.Add("COSTUMENAME_SushiEgg", "Ei-Sushi");
            table.Add("COSTUMENAME_SushiSalmon", "Lachs-Sushi");
            table.Add("COSTUMENAME_Hoppang", "Brot");
            table.Add("COSTUMENAME_Square", "Box");
            table.Add("COSTUMENAME_PotionBlue", "Blauer Trank");
            table.Add("COSTUMENAME_PotionRed", "Roter Trank");
            table.Add("COSTUMENAME_SoccerBall", "Fußball");
            table.Add("COSTUMENAME_Bomb", "Bombe");
            table.Add("COSTUMENAME_OfficeLady", "Frauen Anzüge");
            table.Add("COSTUMENAME_OfficeMan", "Herren Anzüge");
            table.Add("COSTUMENAME_GangBlack", "Casanova");
            table.Add("COSTUMENAME_GangGreen", "Motorradfahrer");
            table.Add("COSTUMENAME_GangPink", "Bully");
            table.Add("COSTUMENAME_Retro", "Pixel");
            table.Add("COSTUMENAME_Clever", "Klug");
            table.Add("COSTUMENAME_Stone", "Stein");
            table.Add("COSTUMENAME_Girl", "Mädchen");
            table.Add("COSTUMENAME_Soldier", "Soldat");
            table.Add("COSTUMENAME_WhiteBird", "Vogel");
            table.Add("COSTUMENAME_Cactus", "Kaktus");
            table.Add("COSTUMENAME_Thunderbolt", "Elektrischer Schock");
            table.Add("COSTUMENAME_God", "Gott");
            table.Add("COSTUMENAME_Angel", "Engel");
            table.Add("COSTUMENAME_Devil", "Teufel");
            table.Add("COSTUMENAME_KoreanDressWoman", "Braut");
            table.Add("COSTUMENAME_KoreanDressMan", "Bräutigam");
            table.Add("COSTUMENAME_Bruised", "Blauer Fleck");
            table.Add("COSTUMENAME_Millionaire", "Millionär");
            // "PP" and "AP" are unchanged.
            table.Add("COSTUMENAME_PenPineapple", "PP");
            table.Add("COSTUMENAME_PenApple", "AP");
            table.Add("COSTUMENAME_Mother", "Mutter");
            table.Add("COSTUMENAME_Coin", "Münze");
            table.Add("COSTUMENAME_CrystalBall", "Kristallkugel");
            table.Add("COSTUMENAME_Block", "Block");
            table.Add("COSTUMENAME_BlockForest", "Grüner Block");
            table.Add("COSTUMENAME_BlockGolden", "Gold Block");
            table.Add("COSTUMENAME_ZombieGreen", "Grüner Zombie");
            table.Add("COSTUMENAME_ZombieRed", "Roter Zombie");
            table.Add("COSTUMENAME_ZombieWhite", "Weißer Zombie");
            table.Add("COSTUMENAME_MummyBlack", "Schwarze Mumie");
            table.Add("COSTUMENAME_MummyRed", "Rote Mumie");
            table.Add("COSTUMENAME_MummyYellow", "Gelbe Mumie");
            table.Add("COSTUMENAME_VampireBlack", "Schwarzer Vampir");
            table.Add("COSTUMENAME_VampireWhite", "Weißer Vampir");
            table.Add("COSTUMENAME_VampireYellow", "Gelber Vampir");
            table.Add("COSTUMENAME_MaidPink", "Rosa Mädchen");
            table.Add("COSTUMENAME_MaidBrown", "Braune Mädchen");
            table.Add("COSTUMENAME_MaidBlonde", "Blonde Mädchen");
            table.Add("COSTUMENAME_WitchPink", "Rosa Hexe");
            table.Add("COSTUMENAME_WitchBlack", "Schwarze Hexe");
            table.Add("COSTUMENAME_WitchGreen", "Grüne Hexe");
            table.Add("COSTUMENAME_MoonWhite", "Weißer Mond");
            table.Add("COSTUMENAME_MoonYellow", "Gelber Mond");
            table.Add("COSTUMENAME_GrimReaper", "Gevatter Tod");
            table.Add("COSTUMENAME_Skull", "Schädel");
            table.Add("COSTUMENAME_Ghost", "Geist");
            table.Add("COSTUMENAME_Frankenstein", "Frankenstein");
            table.Add("COSTUMENAME_Pumpkin", "Jack-o'-Laterne");
            // The zodiac block uses the German sign names.
            table.Add("COSTUMENAME_Aries", "Widder");
            table.Add("COSTUMENAME_Taurus", "Stier");
            table.Add("COSTUMENAME_Gemini", "Zwillinge");
            table.Add("COSTUMENAME_Cancer", "Krebs");
            table.Add("COSTUMENAME_Leo", "Löwe");
            table.Add("COSTUMENAME_Virgo", "Jungfrau");
            table.Add("COSTUMENAME_Libra", "Waage");
            table.Add("COSTUMENAME_Scorpio", "Skorpion");
            table.Add("COSTUMENAME_Sagittarius", "Schütze");
            table.Add("COSTUMENAME_Capricorn", "Steinbock");
            table.Add("COSTUMENAME_Aquarius", "Wassermann");
            table.Add("COSTUMENAME_Pisces", "Fische");
            // Most Winter names join season and colour with a hyphen.
            table.Add("COSTUMENAME_WinterYellow", "Winter-Gelb");
            table.Add("COSTUMENAME_WinterRed", "Winter-Rot");
            table.Add("COSTUMENAME_WinterOrange", "Winter-Orange");
            table.Add("COSTUMENAME_WinterGreen", "Winter-Grün");
            table.Add("COSTUMENAME_WinterBlue", "Winter-Blau");
            table.Add("COSTUMENAME_WinterNavy", "Winter-Marine");
            table.Add("COSTUMENAME_WinterViolet", "Winter-Veilchen");
            table.Add("COSTUMENAME_WinterPink", "Winter-Rosa");
            table.Add("COSTUMENAME_WinterBlack", "Winter Schwarz");
            // The Christmas group closes the names.
            table.Add("COSTUMENAME_Santa", "Weihnachtsmann");
            table.Add("COSTUMENAME_Present", "Vorhanden");
            table.Add("COSTUMENAME_Wine", "Wein");
            table.Add("COSTUMENAME_WaterMelonJuice", "Wassermelonensaft ");
            table.Add("COSTUMENAME_VinChaud", "Heißer Wein");
            table.Add("COSTUMENAME_Turkey", "Truthahn");
            table.Add("COSTUMENAME_ChristmasBlock", "Weihnachtsblock ");
            table.Add("COSTUMENAME_SnowBall", "Schneeball ");
            table.Add("COSTUMENAME_Snowman", "Schneemann ");
            table.Add("COSTUMENAME_Rudolph", "Rudolph");
            table.Add("COSTUMENAME_SantaGiftBag", "Sankt-Geschenk-Box");


            // Registers the table with SystemLanguage.German.
            SoldeTro.LanguageDatabase.AddLanguageData(UnityEngine.SystemLanguage.German, table);
        }

        /// <summary>
        /// Supplies the French text in the same group order. Costume names are descriptors only.
        /// Three LOADINIG values are empty strings and two are single spaces.
        /// </summary>
        protected override void LoadFrench() {
            // A fresh table with ordinal key comparison; accented letters in values do not affect
            // it.
            Dictionary<string, string> table = new Dictionary<string, string>();

			// Same "???" placeholder.
			table.Add("COSTUMENAME_Unknown", "???");
            table.Add("TitleLobby_String_00", "Début du jeu");
			table.Add("TitleLobby_String_01", "Pas disponible dans la machine à prix");

            // The 6-hour wait is literal.
            table.Add("Present_Message", "Cadeau gratuit après 6 heures");

			// The PLAY labels are the English words.
			table.Add("PLAY_Resurrection", "CONTINUE");
			table.Add("PLAY_GameOver", "GAME OVER");

			table.Add("PRICE_Buy", "ACHETER MAINTENANT");

			table.Add("RESULT_Success", "SUCCÈS");
			table.Add("RESULT_Fail", "ÉCHEC");

            // The 100-coin cost is literal, in ASCII parentheses.
            table.Add("RESULT_PrizeMachineButton", "Gagnez un prix (100 pièces)");
            table.Add("RESULT_PrizeMachineTitle", "MACHINE À PRIX");

            table.Add("RESULT_PresentTitle", "CADEAU GRATUIT");
            table.Add("RESULT_PresentButton", "Recevoir un cadeau");

			table.Add("RESULT_RewardAdsTitle", "TÉLÉVISION");
			// The 75-coin reward is literal.
			table.Add("RESULT_RewardAdsButton", "Regarder la télévision (Récompense 75 pièces)");
			// The 6-minute wait is literal.
			table.Add("RESULT_RewardAdsMessage", "Nouvelle récompense dans 6 minutes");

			table.Add("RESULT_ReviewTitle", "AVIS");
			table.Add("RESULT_ReviewButton", "Écrire un avis");

            // Result titles pair a descriptor with "Duffy".
            table.Add("RESULT_TVDuffyTitle", "Televisión Duffy");
            table.Add("RESULT_MechanicDuffyTitle", "Robot Duffy");
            table.Add("RESULT_GoldDuffyTitle", "Or Duffy");

			// The Facebook title keeps the Latin uppercase spelling.
			table.Add("RESULT_FacebookTitle", "FACEBOOK");
			table.Add("RESULT_FacebookButton", "Aimer");

            table.Add("RESULT_MountainTitle", "GLAND COLLINE");
            table.Add("RESULT_BirdForestTitle", "FORÊTS D'OISEAUX");
            table.Add("RESULT_CliffTitle", "Falaise");

            table.Add("RESULT_BirdForestButton", "Jouer");

			// Tutorial sentences end with full stops.
			table.Add("TUTORIAL_Tap", "Appuyez sur votre écran.");
			table.Add("TUTORIAL_StopBlock", "Appuyez sur votre écran pour arrêter le blocage.");
			// The HP note in parentheses is part of the text, as in the other tables that carry
			// one.
			table.Add("TUTORIAL_CannotFly", "Duffy ne peut pas voler parce qu'il est juste un petit oiseau. (diminution HP)");
			table.Add("TUTORIAL_Recovery", "Aidez les mouvements de Duffy, s'il vous plaît. (récupération HP)");
			table.Add("TUTORIAL_Predator", "Protégez Duffy des prédateurs de la forêt.");


            // The five loading messages are French.
            table.Add("LOADINIG_Bird", "Duffy veut voler.");
			table.Add("LOADINIG_Decay", "Secouez-le !");
			// This value uses a typographic apostrophe (’) while other values in this table use
			// the ASCII ' ; both are plain characters in the literal, and neither needs escaping.
			table.Add("LOADINIG_Fake", "Faites attention où vous marchez, s’il vous plaît.");
			table.Add("LOADINIG_HPRecovery", "Duffy a besoin de votre aide.");
			table.Add("LOADINIG_Spin", "Duffy déteste les buissons épineux.");

            // Gold, Mechanic and Retro are empty strings here, so string.IsNullOrEmpty is true for
            // them; the two Gang keys below hold a single space and test as non-empty.
            table.Add("LOADINIG_Gold", "");

            table.Add("LOADINIG_Mechanic", "");

            table.Add("LOADINIG_Retro", "");

            table.Add("LOADINIG_GangBlack", " ");
            table.Add("LOADINIG_GangGreen", " ");

            // costume

            // desc
            table.Add("COSTUMEDESC_TV", "No Ads");
            table.Add("COSTUMEDESC_Mechanic", "Bonus Coin");
            table.Add("COSTUMEDESC_Gold", "Bonus Reward");

            // name
            table.Add("COSTUMENAME_Duffy", "Duffy");
            table.Add("COSTUMENAME_TV", "Televisión");
            table.Add("COSTUMENAME_Mechanic", "Robot");
            table.Add("COSTUMENAME_Gold", "Or");
            table.Add("COSTUMENAME_Red", "Rouge");
            table.Add("COSTUMENAME_Orange", "Orange");
            table.Add("COSTUMENAME_Green", "Vert");
            table.Add("COSTUMENAME_Blue", "Bleu");
            table.Add("COSTUMENAME_Navy", "Bleu foncé");
            table.Add("COSTUMENAME_Violet", "Violet");
            table.Add("COSTUMENAME_Pink", "Rose");
            table.Add("COSTUMENAME_Black", "Noir");
            table.Add("COSTUMENAME_Rainbow", "Arc en ciel");
            table.Add("COSTUMENAME_CakeSkewer", "Cake Skewer");
            table.Add("COSTUMENAME_CakeStrawberry", "Gâteau aux fraises");
            table.Add("COSTUMENAME_CandyOrange", "Bonbons à l'orange");
            table.Add("COSTUMENAME_ChickenFried", "Poulet frit");
            table.Add("COSTUMENAME_ChickenSmoked", "Poulet fumé");
            table.Add("COSTUMENAME_CoconutBrown", "Noix de coco");
            table.Add("COSTUMENAME_CoconutGreen", "Noix de coco verte");
            table.Add("COSTUMENAME_CurriedRice", "Riz au curry");
            table.Add("COSTUMENAME_Daikon", "Un radis");
            table.Add("COSTUMENAME_DeepFriedShrimp", "Crevette frite");
            table.Add("COSTUMENAME_DrinkBeer", "Bière");
            table.Add("COSTUMENAME_DrinkCola", "Cola");
            table.Add("COSTUMENAME_Gimbap", "Gimbap");
            table.Add("COSTUMENAME_Hotdog", "Hot-dog");
            table.Add("COSTUMENAME_MacaroonChoco", "Macaron au chocolat");
            table.Add("COSTUMENAME_MacaroonStrawberry", "Macaron de fraise");
            table.Add("COSTUMENAME_MintCottonCandy", "Bonbon de coton à la menthe");
            table.Add("COSTUMENAME_PinkLollipop", "Lollipop rose");
            table.Add("COSTUMENAME_RiceBall", "Balle de riz");
            table.Add("COSTUMENAME_Pizza", "Pizza");
            table.Add("COSTUMENAME_SoupChicken", "Soupe au poulet");
            table.Add("COSTUMENAME_SoupEgg", "Soupe aux oeufs");
            table.Add("COSTUMENAME_Takoyaki", "Takoyaki");
            table.Add("COSTUMENAME_SushiEgg", "Egg Sushi");
            table.Add("COSTUMENAME_SushiSalmon", "Sushi de saumon");
            table.Add("COSTUMENAME_Hoppang", "Pain");
            table.Add("COSTUMENAME_Square", "Boîte");
            table.Add("COSTUMENAME_PotionBlue", "Potion bleue");
            table.Add("COSTUMENAME_PotionRed", "Potion rouge");
            table.Add("COSTUMENAME_SoccerBall", "Ballon de football");
            table.Add("COSTUMENAME_Bomb", "Bombe");
            table.Add("COSTUMENAME_OfficeLady", "Maillots de bain");
            table.Add("COSTUMENAME_OfficeMan", "Costumes pour hommes");
            table.Add("COSTUMENAME_GangBlack", "Casanova");
            table.Add("COSTUMENAME_GangGreen", "Biker");
            table.Add("COSTUMENAME_GangPink", "Brute");
            table.Add("COSTUMENAME_Retro", "Pixel");
            table.Add("COSTUMENAME_Clever", "Intelligent");
            table.Add("COSTUMENAME_Stone", "Pierre");
            table.Add("COSTUMENAME_Girl", "Fille");
            table.Add("COSTUMENAME_Soldier", "Soldat");
            table.Add("COSTUMENAME_WhiteBird", "Oiseau");
            table.Add("COSTUMENAME_Cactus", "Cactus");
            table.Add("COSTUMENAME_Thunderbolt", "Choc électrique");
            table.Add("COSTUMENAME_God", "Dieu");
            table.Add("COSTUMENAME_Angel", "L'ange");
            table.Add("COSTUMENAME_Devil", "Diable");
            table.Add("COSTUMENAME_KoreanDressWoman", "La mariée");
            table.Add("COSTUMENAME_KoreanDressMan", "Jeune marié");
            table.Add("COSTUMENAME_Bruised", "Coquard");
            table.Add("COSTUMENAME_Millionaire", "Millionnaire");
            // "PP" and "AP" are unchanged.
            table.Add("COSTUMENAME_PenPineapple", "PP");
            table.Add("COSTUMENAME_PenApple", "AP");
            table.Add("COSTUMENAME_Mother", "Mère");
            table.Add("COSTUMENAME_Coin", "Pièce de monnaie");
            table.Add("COSTUMENAME_CrystalBall", "Boule de cristal");
            table.Add("COSTUMENAME_Block", "Bloque");
            table.Add("COSTUMENAME_BlockForest", "Bloc vert");
            table.Add("COSTUMENAME_BlockGolden", "Bloc d'Or");
            table.Add("COSTUMENAME_ZombieGreen", "Zombie vert");
            table.Add("COSTUMENAME_ZombieRed", "Red Zombie");
            table.Add("COSTUMENAME_ZombieWhite", "Zombie blanc");
            table.Add("COSTUMENAME_MummyBlack", "Momie noire");
            table.Add("COSTUMENAME_MummyRed", "Momie rouge");
            table.Add("COSTUMENAME_MummyYellow", "Momie jaune");
            table.Add("COSTUMENAME_VampireBlack", "Vampire noir");
            table.Add("COSTUMENAME_VampireWhite", "Vampire Blanc");
            table.Add("COSTUMENAME_VampireYellow", "Vampire jaune");
            table.Add("COSTUMENAME_MaidPink", "Pink Maid");
            table.Add("COSTUMENAME_MaidBrown", "Brown Maid");
            table.Add("COSTUMENAME_MaidBlonde", "Blonde Maid");
            table.Add("COSTUMENAME_WitchPink", "Sorcière rose");
            table.Add("COSTUMENAME_WitchBlack", "Sorcière noire");
            table.Add("COSTUMENAME_WitchGreen", "Sorcière verte");
            table.Add("COSTUMENAME_MoonWhite", "Lune blanche");
            table.Add("COSTUMENAME_MoonYellow", "Lune jaune");
            table.Add("COSTUMENAME_GrimReaper", "Faucheuse");
            table.Add("COSTUMENAME_Skull", "Crâne");
            table.Add("COSTUMENAME_Ghost", "Fantôme");
            table.Add("COSTUMENAME_Frankenstein", "Frankenstein");
            table.Add("COSTUMENAME_Pumpkin", "Citrouille d'Halloween");
            // The zodiac block runs in the usual order.
            table.Add("COSTUMENAME_Aries", "Bélier");
            table.Add("COSTUMENAME_Taurus", "Taureau");
            table.Add("COSTUMENAME_Gemini", "Gémeaux");
            table.Add("COSTUMENAME_Cancer", "Cancer");
            table.Add("COSTUMENAME_Leo", "Lion");
            table.Add("COSTUMENAME_Virgo", "Vierge");
            table.Add("COSTUMENAME_Libra", "Balance");
            table.Add("COSTUMENAME_Scorpio", "Scorpion");
            table.Add("COSTUMENAME_Sagittarius", "Sagittaire");
            table.Add("COSTUMENAME_Capricorn", "Capricorne");
            table.Add("COSTUMENAME_Aquarius", "Verseau");
            table.Add("COSTUMENAME_Pisces", "Pisces");
            // The Winter names mostly use the "colour d'hiver" form.
            table.Add("COSTUMENAME_WinterYellow", "Jaune d'hiver");
            table.Add("COSTUMENAME_WinterRed", "Rouge d'hiver");
            table.Add("COSTUMENAME_WinterOrange", "Orange d'hiver");
            table.Add("COSTUMENAME_WinterGreen", "Vert d'hiver");
            table.Add("COSTUMENAME_WinterBlue", "Bleu d'hiver");
            table.Add("COSTUMENAME_WinterNavy", "Hiver Marine");
            table.Add("COSTUMENAME_WinterViolet", "Violet d'hiver");
            table.Add("COSTUMENAME_WinterPink", "Rose d'hiver");
            table.Add("COSTUMENAME_WinterBlack", "Noir d'hiver");
            // The Christmas group closes the names.
            table.Add("COSTUMENAME_Santa", "Père Noël");
            table.Add("COSTUMENAME_Present", "Présent");
            table.Add("COSTUMENAME_Wine", "Du vin");
            table.Add("COSTUMENAME_WaterMelonJuice", "Jus de pastèque");
            table.Add("COSTUMENAME_VinChaud", "Vin Chaud");
            table.Add("COSTUMENAME_Turkey", "Dinde");
            table.Add("COSTUMENAME_ChristmasBlock", "Bloc de Noël");
            table.Add("COSTUMENAME_SnowBall", "Boule de neige");
            table.Add("COSTUMENAME_Snowman", "Bonhomme de neige");
            table.Add("COSTUMENAME_Rudolph", "Rudolph");
            table.Add("COSTUMENAME_SantaGiftBag", "Boîte cadeau de Noël");


            // Registers the table with SystemLanguage.French.
            SoldeTro.LanguageDatabase.AddLanguageData(UnityEngine.SystemLanguage.French, table);
        }

        /// <summary>
        /// Supplies the Italian text in the same group order, with descriptor-only costume names
        /// and empty strings for three LOADINIG values.
        /// </summary>
        protected override void LoadItalian() {
            // A fresh table with the same key rules as the other methods.
            Dictionary<string, string> table = new Dictionary<string, string>();

			// Same "???" placeholder.
			table.Add("COSTUMENAME_Unknown", "???");
            table.Add("TitleLobby_String_00", "Inizio del gioco");
			table.Add("TitleLobby_String_01", "Non disponibile dalla macchina dei premi");

            // The 6-hour wait is literal.
            table.Add("Present_Message", "Omaggio dopo 6 ore");

			// The PLAY labels are the English words.
			table.Add("PLAY_Resurrection", "CONTINUE");
			table.Add("PLAY_GameOver", "GAME OVER");

			table.Add("PRICE_Buy", "ACQUISTA ORA");

			table.Add("RESULT_Success", "COMPLETATO");
			table.Add("RESULT_Fail", "NON RIUSCITO");

            // The 100-coin cost is literal.
            table.Add("RESULT_PrizeMachineButton", "Vinci un premio (100 monete)");
            table.Add("RESULT_PrizeMachineTitle", "MACCHINA DEI PREMI");

            table.Add("RESULT_PresentTitle", "OMAGGIO");
            table.Add("RESULT_PresentButton", "Ricevi un omaggio");

			table.Add("RESULT_RewardAdsTitle", "TELEVISIONE");
			// The 75-coin reward is literal.
			table.Add("RESULT_RewardAdsButton", "Guarda TV (ricompensa 75 monete)");
			// The 6-minute wait is literal.
			table.Add("RESULT_RewardAdsMessage", "Ricompensa successiva dopo 6 minuti");

			table.Add("RESULT_ReviewTitle", "RECENSIONE");
			table.Add("RESULT_ReviewButton", "Scrivi una recensione");

            // Result titles pair a descriptor with "Duffy".
            table.Add("RESULT_TVDuffyTitle", "Televisione Duffy");
            table.Add("RESULT_MechanicDuffyTitle", "Robot Duffy");
            table.Add("RESULT_GoldDuffyTitle", "Oro Duffy");

			// The Facebook title keeps the Latin spelling.
			table.Add("RESULT_FacebookTitle", "FACEBOOK");
			table.Add("RESULT_FacebookButton", "Mi piace");

            table.Add("RESULT_MountainTitle", "GHIANDA COLLINA");
            table.Add("RESULT_BirdForestTitle", "LE FORESTE DELL'UCCELLINO");
            table.Add("RESULT_CliffTitle", "Scogliera");

            table.Add("RESULT_BirdForestButton", "Gioca");

			// Tutorial lines end with full stops.
			table.Add("TUTORIAL_Tap", "Toccare lo schermo.");
            table.Add("TUTORIAL_StopBlock", "Tocca lo schermo per interrompere il blocco.");
			// Here the HP note comes before the final full stop, inside the sentence; other tables
			// place it after.
			table.Add("TUTORIAL_CannotFly", "Duffy non sa volare, perché è solo un piccolo uccellino (diminuzione HP).");
			table.Add("TUTORIAL_Recovery", "Aiuta Duffy a muoversi, per favore (recupero HP).");
			table.Add("TUTORIAL_Predator", "Proteggi Duffy dai predatori della foresta.");


            // The five loading messages are Italian.
            table.Add("LOADINIG_Bird", "Duffy vuole volare.");
			table.Add("LOADINIG_Decay", "Aiutalo a spiccare il volo!");
			table.Add("LOADINIG_Fake", "Fai molta attenzione, per favore.");
			table.Add("LOADINIG_HPRecovery", "Duffy ha bisogno del tuo aiuto.");
			table.Add("LOADINIG_Spin", "Duffy odia i rovi.");


            // Gold, Mechanic and Retro are empty strings, while the Gang keys hold a single space.
            table.Add("LOADINIG_Gold", "");

            table.Add("LOADINIG_Mechanic", "");

            table.Add("LOADINIG_Retro", "");


            table.Add("LOADINIG_GangBlack", " ");
            table.Add("LOADINIG_GangGreen", " ");

            // costume

            // desc
            table.Add("COSTUMEDESC_TV", "No Ads");
            table.Add("COSTUMEDESC_Mechanic", "Bonus Coin");
            table.Add("COSTUMEDESC_Gold", "Bonus Reward");

            // name
            table.Add("COSTUMENAME_Duffy", "Duffy");
            table.Add("COSTUMENAME_TV", "Televisione");
            table.Add("COSTUMENAME_Mechanic", "Robot");
            table.Add("COSTUMENAME_Gold", "Oro");
            table.Add("COSTUMENAME_Red", "Rosso");
            table.Add("COSTUMENAME_Orange", "Arancia");
            table.Add("COSTUMENAME_Green", "Verde");
            table.Add("COSTUMENAME_Blue", "Blu");
            table.Add("COSTUMENAME_Navy", "Blu scuro");
            table.Add("COSTUMENAME_Violet", "Violetto");
            table.Add("COSTUMENAME_Pink", "Rosa");
            table.Add("COSTUMENAME_Black", "Nero");
            table.Add("COSTUMENAME_Rainbow", "Arcobaleno");
            table.Add("COSTUMENAME_CakeSkewer", "Torta Spiedo");
            table.Add("COSTUMENAME_CakeStrawberry", "Torta di fragole");
            table.Add("COSTUMENAME_CandyOrange", "Arancione Candy");
            table.Add("COSTUMENAME_ChickenFried", "Pollo fritto");
            table.Add("COSTUMENAME_ChickenSmoked", "Pollo affumicato");
            table.Add("COSTUMENAME_CoconutBrown", "Cocco");
            table.Add("COSTUMENAME_CoconutGreen", "Verde Coconut");
            table.Add("COSTUMENAME_CurriedRice", "curry Riso");
            table.Add("COSTUMENAME_Daikon", "Ravanello");
            table.Add("COSTUMENAME_DeepFriedShrimp", "Gamberetto fritto");
            table.Add("COSTUMENAME_DrinkBeer", "Birra");
            table.Add("COSTUMENAME_DrinkCola", "Cola");
            table.Add("COSTUMENAME_Gimbap", "Gimbap");
            table.Add("COSTUMENAME_Hotdog", "Hot dog");
            table.Add("COSTUMENAME_MacaroonChoco", "Maccheroni del cioccolato");
            table.Add("COSTUMENAME_MacaroonStrawberry", "Maccheroni del fragola");
            table.Add("COSTUMENAME_MintCottonCandy", "Menta Cotton Candy");
            table.Add("COSTUMENAME_PinkLollipop", "Rosa Lollipop");
            table.Add("COSTUMENAME_RiceBall", "Palla di riso");
            table.Add("COSTUMENAME_Pizza", "Pizza");
            table.Add("COSTUMENAME_SoupChicken", "Zuppa di pollo");
            table.Add("COSTUMENAME_SoupEgg", "Zuppa di uovo");
            table.Add("COSTUMENAME_Takoyaki", "Takoyaki");
            table.Add("COSTUMENAME_SushiEgg", "Egg sushi");
            table.Add("COSTUMENAME_SushiSalmon", "Salmon Sushi");
            table.Add("COSTUMENAME_Hoppang", "Pane");
            table.Add("COSTUMENAME_Square", "Scatola");
            table.Add("COSTUMENAME_PotionBlue", "Blu Potion");
            table.Add("COSTUMENAME_PotionRed", "Red Potion");
            table.Add("COSTUMENAME_SoccerBall", "Palla da calcio");
            table.Add("COSTUMENAME_Bomb", "Bomba");
            table.Add("COSTUMENAME_OfficeLady", "Donna daffari");
            table.Add("COSTUMENAME_OfficeMan", "Uomo daffari");
            table.Add("COSTUMENAME_GangBlack", "Casanova");
            table.Add("COSTUMENAME_GangGreen", "Motociclista");
            table.Add("COSTUMENAME_GangPink", "Prepotente");
            table.Add("COSTUMENAME_Retro", "Pixel");
            table.Add("COSTUMENAME_Clever", "Intelligente");
            table.Add("COSTUMENAME_Stone", "Pietra");
            table.Add("COSTUMENAME_Girl", "ragazza");
            table.Add("COSTUMENAME_Soldier", "Soldato");
            table.Add("COSTUMENAME_WhiteBird", "Uccello");
            table.Add("COSTUMENAME_Cactus", "Cactus");
            table.Add("COSTUMENAME_Thunderbolt", "Shock elettrico");
            table.Add("COSTUMENAME_God", "Dio");
            table.Add("COSTUMENAME_Angel", "Angelo");
            table.Add("COSTUMENAME_Devil", "diavolo");
            table.Add("COSTUMENAME_KoreanDressWoman", "Sposa");
            table.Add("COSTUMENAME_KoreanDressMan", "Sposo");
            table.Add("COSTUMENAME_Bruised", "Contusioni");
            table.Add("COSTUMENAME_Millionaire", "Milionario");
            // "PP" and "AP" are unchanged.
            table.Add("COSTUMENAME_PenPineapple", "PP");
            table.Add("COSTUMENAME_PenApple", "AP");
            table.Add("COSTUMENAME_Mother", "Madre");
            table.Add("COSTUMENAME_Coin", "Moneta");
            table.Add("COSTUMENAME_CrystalBall", "Palla di cristallo");
            table.Add("COSTUMENAME_Block", "Bloccare");
            table.Add("COSTUMENAME_BlockForest", "Blocco verde");
            table.Add("COSTUMENAME_BlockGolden", "Oro Block");
            table.Add("COSTUMENAME_ZombieGreen", "Verde Zombie");
            table.Add("COSTUMENAME_ZombieRed", "Red Zombie");
            table.Add("COSTUMENAME_ZombieWhite", "White Zombie");
            table.Add("COSTUMENAME_MummyBlack", "Nero Mummia");
            table.Add("COSTUMENAME_MummyRed", "Red Mummia");
            table.Add("COSTUMENAME_MummyYellow", "Giallo Mummia");
            table.Add("COSTUMENAME_VampireBlack", "Nero Vampire");
            table.Add("COSTUMENAME_VampireWhite", "Bianco Vampire");
            table.Add("COSTUMENAME_VampireYellow", "Giallo Vampire");
            table.Add("COSTUMENAME_MaidPink", "Rosa Domestica");
            table.Add("COSTUMENAME_MaidBrown", "Brown Domestica");
            table.Add("COSTUMENAME_MaidBlonde", "Biondo Domestica");
            table.Add("COSTUMENAME_WitchPink", "Rosa Strega ");
            table.Add("COSTUMENAME_WitchBlack", "Nera Strega ");
            table.Add("COSTUMENAME_WitchGreen", "Verde Strega ");
            table.Add("COSTUMENAME_MoonWhite", "Luna bianca");
            table.Add("COSTUMENAME_MoonYellow", "Luna gialla");
            table.Add("COSTUMENAME_GrimReaper", "Triste Mietitore");
            table.Add("COSTUMENAME_Skull", "Cranio");
            table.Add("COSTUMENAME_Ghost", "Fantasma");
            table.Add("COSTUMENAME_Frankenstein", "Frankenstein");
            table.Add("COSTUMENAME_Pumpkin", "Jack-o'-Lantern");
            // The zodiac block uses the Italian sign names.
            table.Add("COSTUMENAME_Aries", "Ariete");
            table.Add("COSTUMENAME_Taurus", "Toro");
            table.Add("COSTUMENAME_Gemini", "Gemelli");
            table.Add("COSTUMENAME_Cancer", "Cancro");
            table.Add("COSTUMENAME_Leo", "Leone");
            table.Add("COSTUMENAME_Virgo", "Vergine");
            table.Add("COSTUMENAME_Libra", "Bilancia");
            table.Add("COSTUMENAME_Scorpio", "Scorpione");
            table.Add("COSTUMENAME_Sagittarius", "Sagittario");
            table.Add("COSTUMENAME_Capricorn", "Capricorno");
            table.Add("COSTUMENAME_Aquarius", "Acquario");
            table.Add("COSTUMENAME_Pisces", "Pesci");
            // The Winter names put "Inverno" first.
            table.Add("COSTUMENAME_WinterYellow", "Inverno Giallo");
            table.Add("COSTUMENAME_WinterRed", "Inverno Rosso");
            table.Add("COSTUMENAME_WinterOrange", "Inverno Arancione");
            table.Add("COSTUMENAME_WinterGreen", "Inverno Verde");
            table.Add("COSTUMENAME_WinterBlue", "Inverno Blu ");
            table.Add("COSTUMENAME_WinterNavy", "Inverno Blu scuro");
            table.Add("COSTUMENAME_WinterViolet", "Inverno Viola");
            table.Add("COSTUMENAME_WinterPink", "Inverno Rosa");
            table.Add("COSTUMENAME_WinterBlack", "Inverno Nero");
            // The Christmas group closes the names.
            table.Add("COSTUMENAME_Santa", "Babbo Natale");
            table.Add("COSTUMENAME_Present", "Regalo");
            table.Add("COSTUMENAME_Wine", "Vino");
            table.Add("COSTUMENAME_WaterMelonJuice", "Succo di anguria");
            table.Add("COSTUMENAME_VinChaud", "Vin Chaud");
            table.Add("COSTUMENAME_Turkey", "Tacchino");
            table.Add("COSTUMENAME_ChristmasBlock", "Blocco di Natale");
            table.Add("COSTUMENAME_SnowBall", "Palla di neve");
            table.Add("COSTUMENAME_Snowman", "Pupazzo di neve");
            table.Add("COSTUMENAME_Rudolph", "Rudolph");
            table.Add("COSTUMENAME_SantaGiftBag", "Scatola di Babbo Natale regalo");


            // Registers the table with SystemLanguage.Italian.
            SoldeTro.LanguageDatabase.AddLanguageData(UnityEngine.SystemLanguage.Italian, table);
        }

        /// <summary>
        /// Supplies the Spanish text in the same group order, with descriptor-only costume names
        /// and a single space for the five unused loading messages.
        /// </summary>
        protected override void LoadSpanish() {
            // A fresh table with the default ordinal comparer.
            Dictionary<string, string> table = new Dictionary<string, string>();

			// Same "???" placeholder.
			table.Add("COSTUMENAME_Unknown", "???");
            table.Add("TitleLobby_String_00", "Iniciar juego");
			table.Add("TitleLobby_String_01", "No disponible en la máquina de premios");

            // The 6-hour wait is literal.
            table.Add("Present_Message", "Regalo gratis después de 6 horas");

			// The PLAY labels are the English words.
			table.Add("PLAY_Resurrection", "CONTINUE");
			table.Add("PLAY_GameOver", "GAME OVER");

			table.Add("PRICE_Buy", "COMPRAR AHORA");

			table.Add("RESULT_Success", "ACCIÓN EXITOSA");
			table.Add("RESULT_Fail", "ERROR");

            // The 100-coin cost is literal.
            table.Add("RESULT_PrizeMachineButton", "Gana un premio (100 monedas)");
            table.Add("RESULT_PrizeMachineTitle", "MÁQUINA DE PREMIOS");

            table.Add("RESULT_PresentTitle", "REGALO GRATIS");
            table.Add("RESULT_PresentButton", "Recibe un regalo");

			table.Add("RESULT_RewardAdsTitle", "TELEVISIÓN");
			// The 75-coin reward is literal.
			table.Add("RESULT_RewardAdsButton", "Ver TV (recompensa de 75 monedas)");
			// The 6-minute wait is literal.
			table.Add("RESULT_RewardAdsMessage", "Siguiente recompensa después de 6 minutos");

			table.Add("RESULT_ReviewTitle", "RESEÑAR");
			table.Add("RESULT_ReviewButton", "Escribe una reseña");

            // Result titles pair a descriptor with "Duffy".
            table.Add("RESULT_TVDuffyTitle", "Televisión Duffy");
            table.Add("RESULT_MechanicDuffyTitle", "Robot Duffy");
            table.Add("RESULT_GoldDuffyTitle", "Oro Duffy");

			// The Facebook title keeps the Latin spelling.
			table.Add("RESULT_FacebookTitle", "FACEBOOK");
			table.Add("RESULT_FacebookButton", "Me gusta");

            table.Add("RESULT_MountainTitle", "BELLOTA COLINA");
            table.Add("RESULT_BirdForestTitle", "BOSQUE DE AVES");
            table.Add("RESULT_CliffTitle", "Acantilado");

            table.Add("RESULT_BirdForestButton", "Jugar");

			// Tutorial lines end with full stops.
			table.Add("TUTORIAL_Tap", "Toca la pantalla.");
			table.Add("TUTORIAL_StopBlock", "Toca la pantalla para detener el bloqueo.");
			// The HP note in parentheses is part of the literal.
			table.Add("TUTORIAL_CannotFly", "Duffy no puede volar ya que sólo es un pequeño pájaro. (Disminución de HP)");
			table.Add("TUTORIAL_Recovery", "Ayuda a Duffy a moverse, por favor. (Recuperación de HP)");
			table.Add("TUTORIAL_Predator", "Protege a Duffy de los depredadores de la selva.");


            // The five loading messages are Spanish; the Decay message opens with an inverted
            // exclamation mark, stored as an ordinary character.
            table.Add("LOADINIG_Bird", "Duffy quiere volar.");
			table.Add("LOADINIG_Decay", "¡Sacúdelo!");
			table.Add("LOADINIG_Fake", "Ten cuidado al caminar, por favor.");
			table.Add("LOADINIG_HPRecovery", "Duffy necesita tu ayuda.");
			table.Add("LOADINIG_Spin", "Duffy odia los espinos.");


            // Gold, Mechanic, Retro and both Gang keys are single spaces: present and non-empty.
            table.Add("LOADINIG_Gold", " ");

            table.Add("LOADINIG_Mechanic", " ");

            table.Add("LOADINIG_Retro", " ");
            
            table.Add("LOADINIG_GangBlack", " ");
            table.Add("LOADINIG_GangGreen", " ");

            // costume

            // desc
            table.Add("COSTUMEDESC_TV", "No Ads");
            table.Add("COSTUMEDESC_Mechanic", "Bonus Coin");
            table.Add("COSTUMEDESC_Gold", "Bonus Reward");

            // name
            table.Add("COSTUMENAME_Duffy", "Duffy");
            table.Add("COSTUMENAME_TV", "Televisión");
            table.Add("COSTUMENAME_Mechanic", "Robot");
            table.Add("COSTUMENAME_Gold", "Oro");
            table.Add("COSTUMENAME_Red", "Rojo");
            table.Add("COSTUMENAME_Orange", "Naranja");
            table.Add("COSTUMENAME_Green", "Verde");
            table.Add("COSTUMENAME_Blue", "Azul");
            table.Add("COSTUMENAME_Navy", "Azul oscuro");
            table.Add("COSTUMENAME_Violet", "Violeta");
            table.Add("COSTUMENAME_Pink", "Rosado");
            table.Add("COSTUMENAME_Black", "Negro");
            table.Add("COSTUMENAME_Rainbow", "Arco iris");
            table.Add("COSTUMENAME_CakeSkewer", "Brocheta de pastel");
            table.Add("COSTUMENAME_CakeStrawberry", "Pastel de fresa");
            table.Add("COSTUMENAME_CandyOrange", "Caramelo naranja");
            table.Add("COSTUMENAME_ChickenFried", "Pollo frito");
            table.Add("COSTUMENAME_ChickenSmoked", "Pollo ahumado");
            table.Add("COSTUMENAME_CoconutBrown", "Coco");
            table.Add("COSTUMENAME_CoconutGreen", "Coco verde");
            table.Add("COSTUMENAME_CurriedRice", "Arroz al curry");
            table.Add("COSTUMENAME_Daikon", "Rábano");
            table.Add("COSTUMENAME_DeepFriedShrimp", "Camarón frito");
            table.Add("COSTUMENAME_DrinkBeer", "Cerveza");
            table.Add("COSTUMENAME_DrinkCola", "Reajuste salarial");
            table.Add("COSTUMENAME_Gimbap", "Gimbap");
            table.Add("COSTUMENAME_Hotdog", "Pancho");
            table.Add("COSTUMENAME_MacaroonChoco", "Macarrón de chocolate");
            table.Add("COSTUMENAME_MacaroonStrawberry", "Fresa macarrón");
            table.Add("COSTUMENAME_MintCottonCandy", "Dulce de algodón de menta");
            table.Add("COSTUMENAME_PinkLollipop", "Lollipop rosa");
            table.Add("COSTUMENAME_RiceBall", "Bola de arroz");
            table.Add("COSTUMENAME_Pizza", "Pizza");
            table.Add("COSTUMENAME_SoupChicken", "Sopa de pollo");
            table.Add("COSTUMENAME_SoupEgg", "Sopa de huevo");
            table.Add("COSTUMENAME_Takoyaki", "Takoyaki");
            table.Add("COSTUMENAME_SushiEgg", "Sushi de huevo");
            table.Add("COSTUMENAME_SushiSalmon", "Sushi de salmón");
            table.Add("COSTUMENAME_Hoppang", "Pan de molde");
            table.Add("COSTUMENAME_Square", "Caja");
            table.Add("COSTUMENAME_PotionBlue", "Poción azul");
            table.Add("COSTUMENAME_PotionRed", "Poción roja");
            table.Add("COSTUMENAME_SoccerBall", "Balón de fútbol");
            table.Add("COSTUMENAME_Bomb", "Bomba");
            table.Add("COSTUMENAME_OfficeLady", "Trajes de mujer");
            table.Add("COSTUMENAME_OfficeMan", "Trajes de hombre");
            table.Add("COSTUMENAME_GangBlack", "Casanova");
            table.Add("COSTUMENAME_GangGreen", "Motociclista");
            table.Add("COSTUMENAME_GangPink", "Matón");
            table.Add("COSTUMENAME_Retro", "Pixel");
            table.Add("COSTUMENAME_Clever", "Inteligente");
            table.Add("COSTUMENAME_Stone", "Piedra");
            table.Add("COSTUMENAME_Girl", "Niña");
            table.Add("COSTUMENAME_Soldier", "Soldado");
            table.Add("COSTUMENAME_WhiteBird", "Pájaro");
            table.Add("COSTUMENAME_Cactus", "Cactus");
            table.Add("COSTUMENAME_Thunderbolt", "Descarga eléctrica");
            table.Add("COSTUMENAME_God", "Dios");
            table.Add("COSTUMENAME_Angel", "Ángel");
            table.Add("COSTUMENAME_Devil", "Diablo");
            table.Add("COSTUMENAME_KoreanDressWoman", "Novia");
            table.Add("COSTUMENAME_KoreanDressMan", "Novio");
            table.Add("COSTUMENAME_Bruised", "Moretones");
            table.Add("COSTUMENAME_Millionaire", "Millonario");
            // "PP" and "AP" are unchanged.
            table.Add("COSTUMENAME_PenPineapple", "PP");
            table.Add("COSTUMENAME_PenApple", "AP");
            table.Add("COSTUMENAME_Mother", "Madre");
            table.Add("COSTUMENAME_Coin", "Acuñar");
            table.Add("COSTUMENAME_CrystalBall", "Bola de cristal");
            table.Add("COSTUMENAME_Block", "Bloque");
            table.Add("COSTUMENAME_BlockForest", "Bloque verde");
            table.Add("COSTUMENAME_BlockGolden", "Bloque de oro");
            table.Add("COSTUMENAME_ZombieGreen", "Zombi verde");
            table.Add("COSTUMENAME_ZombieRed", "Zombi rojo");
            table.Add("COSTUMENAME_ZombieWhite", "Zombi blanco");
            table.Add("COSTUMENAME_MummyBlack", "Momia negra");
            table.Add("COSTUMENAME_MummyRed", "Momia roja");
            table.Add("COSTUMENAME_MummyYellow", "Momia amarilla");
            table.Add("COSTUMENAME_VampireBlack", "Vampiro negro");
            table.Add("COSTUMENAME_VampireWhite", "Vampiro blanco");
            table.Add("COSTUMENAME_VampireYellow", "Vampiro amarillo");
            table.Add("COSTUMENAME_MaidPink", "Criada rosa");
            table.Add("COSTUMENAME_MaidBrown", "Criada marrón ");
            table.Add("COSTUMENAME_MaidBlonde", "Criada rubia");
            table.Add("COSTUMENAME_WitchPink", "Bruja rosa");
            table.Add("COSTUMENAME_WitchBlack", "Bruja negra");
            table.Add("COSTUMENAME_WitchGreen", "Bruja verde");
            table.Add("COSTUMENAME_MoonWhite", "Luna blanca");
            table.Add("COSTUMENAME_MoonYellow", "Luna amarilla");
            table.Add("COSTUMENAME_GrimReaper", "Parca");
            table.Add("COSTUMENAME_Skull", "Cráneo");
            table.Add("COSTUMENAME_Ghost", "Fantasma");
            table.Add("COSTUMENAME_Frankenstein", "Frankenstein");
            table.Add("COSTUMENAME_Pumpkin", "Jack-o'-Lantern");
            // The zodiac block uses the Spanish sign names.
            table.Add("COSTUMENAME_Aries", "Aries");
            table.Add("COSTUMENAME_Taurus", "Tauro");
            table.Add("COSTUMENAME_Gemini", "Géminis");
            table.Add("COSTUMENAME_Cancer", "Cáncer");
            table.Add("COSTUMENAME_Leo", "Leo");
            table.Add("COSTUMENAME_Virgo", "Virgo");
            table.Add("COSTUMENAME_Libra", "Libra");
            table.Add("COSTUMENAME_Scorpio", "Escorpión");
            table.Add("COSTUMENAME_Sagittarius", "Sagitario");
            table.Add("COSTUMENAME_Capricorn", "Capricornio");
            table.Add("COSTUMENAME_Aquarius", "Acuario");
            table.Add("COSTUMENAME_Pisces", "Piscis");
            // The Winter names vary in word order from entry to entry.
            table.Add("COSTUMENAME_WinterYellow", "Invierno amarillo");
            table.Add("COSTUMENAME_WinterRed", "Rojo de invierno");
            table.Add("COSTUMENAME_WinterOrange", "Invierno naranja");
            table.Add("COSTUMENAME_WinterGreen", "Verde de invierno");
            table.Add("COSTUMENAME_WinterBlue", "Aazul del invierno");
            table.Add("COSTUMENAME_WinterNavy", "Invierno azul oscuro");
            table.Add("COSTUMENAME_WinterViolet", "Invierno Purple");
            table.Add("COSTUMENAME_WinterPink", "Rosa de invierno");
            table.Add("COSTUMENAME_WinterBlack", "Invierno negro");
            // The Christmas group closes the names.
            table.Add("COSTUMENAME_Santa", "Papá Noel");
            table.Add("COSTUMENAME_Present", "Regalo");
            table.Add("COSTUMENAME_Wine", "Vino");
            table.Add("COSTUMENAME_WaterMelonJuice", "Jugo de sandía");
            table.Add("COSTUMENAME_VinChaud", "Vin Chaud");
            table.Add("COSTUMENAME_Turkey", "Pavo");
            table.Add("COSTUMENAME_ChristmasBlock", "Bloque de Navidad");
            table.Add("COSTUMENAME_SnowBall", "Bola de nieve");
            table.Add("COSTUMENAME_Snowman", "Monigote de nieve");
            table.Add("COSTUMENAME_Rudolph", "Rudolph");
            table.Add("COSTUMENAME_SantaGiftBag", "Caja de regalo de Santa");


            // Registers the table with SystemLanguage.Spanish.
            SoldeTro.LanguageDatabase.AddLanguageData(UnityEngine.SystemLanguage.Spanish, table);
        }

        /// <summary>
        /// Supplies the Portuguese text in the same group order, with descriptor-only names and
        /// empty strings for three LOADINIG values.
        /// </summary>
        protected override void LoadPortuguese() {
            // A fresh table; key matching is ordinal and case-sensitive.
            Dictionary<string, string> table = new Dictionary<string, string>();

			// Same "???" placeholder.
			table.Add("COSTUMENAME_Unknown", "???");
            table.Add("TitleLobby_String_00", "Iniciar o Jogo");
			table.Add("TitleLobby_String_01", "Indisponível a partir da máquina de prêmios");

            // The 6-hour wait is literal.
            table.Add("Present_Message", "Brindes gratuitos após 6 horas");

			// The PLAY labels are the English words.
			table.Add("PLAY_Resurrection", "CONTINUE");
			table.Add("PLAY_GameOver", "GAME OVER");

			table.Add("PRICE_Buy", "COMPRE AGORA");

			table.Add("RESULT_Success", "SUCESSO");
			table.Add("RESULT_Fail", "FALHA");

            // The 100-coin cost is literal.
            table.Add("RESULT_PrizeMachineButton", "Ganhe um prêmio (100 moedas)");
            table.Add("RESULT_PrizeMachineTitle", "MÁQUINA DE PRÊMIOS");

            table.Add("RESULT_PresentTitle", "BRINDE GRATUITO");
            table.Add("RESULT_PresentButton", "Receber um presente");

			table.Add("RESULT_RewardAdsTitle", "TELEVISÃO");
			// The 75-coin reward is literal, inside ASCII parentheses.
			table.Add("RESULT_RewardAdsButton", "Assistir TV (Recompensa de 75 moedas )");
			// The 6-minute wait is literal.
			table.Add("RESULT_RewardAdsMessage", "Próxima Recompensa daqui a 6 minutos");

			table.Add("RESULT_ReviewTitle", "REVER");
			table.Add("RESULT_ReviewButton", "Escreva uma crítica");

            // Result titles pair a descriptor with "Duffy".
            table.Add("RESULT_TVDuffyTitle", "Televisão Duffy");
            table.Add("RESULT_MechanicDuffyTitle", "Robô Duffy");
            table.Add("RESULT_GoldDuffyTitle", "Ouro Duffy");

			// The Facebook title keeps the Latin spelling.
			table.Add("RESULT_FacebookTitle", "FACEBOOK");
			table.Add("RESULT_FacebookButton", "Curtir");

            table.Add("RESULT_MountainTitle", "BOLOTA MONTE");
            table.Add("RESULT_BirdForestTitle", "FLORESTAS DE PÁSSAROS");
            table.Add("RESULT_CliffTitle", "Penhasco");

            table.Add("RESULT_BirdForestButton", "Jogar");

			// Tutorial lines are Portuguese sentences.
			table.Add("TUTORIAL_Tap", "Toque em sua tela.");
			table.Add("TUTORIAL_StopBlock", "Toque em sua tela para parar o bloco.");
			// The HP note in parentheses is part of the literal.
			table.Add("TUTORIAL_CannotFly", "O Duffy não pode voar porque é apenas um filhote. (redução de HP)");
			table.Add("TUTORIAL_Recovery", "Ajude ao Duffy com seus movimentos (recuperação de HP)");
			table.Add("TUTORIAL_Predator", "Proteja o Duffy dos predadores da floresta.");


            // The five loading messages are Portuguese.
            table.Add("LOADINIG_Bird", "O Duffy quer voar.");
			table.Add("LOADINIG_Decay", "Vamos agitar!");
			table.Add("LOADINIG_Fake", "Cuidado com o degrau.");
			table.Add("LOADINIG_HPRecovery", "Duffy precisa de sua ajuda.");
			table.Add("LOADINIG_Spin", "Duffy odeia o espinheiro");


            // Gold, Mechanic and Retro are empty strings; the Gang keys below hold a single space.
            table.Add("LOADINIG_Gold", "");

            table.Add("LOADINIG_Mechanic", "");

            table.Add("LOADINIG_Retro", "");


            table.Add("LOADINIG_GangBlack", " ");
            table.Add("LOADINIG_GangGreen", " ");

            // costume

            // desc
            table.Add("COSTUMEDESC_TV", "No Ads");
            table.Add("COSTUMEDESC_Mechanic", "Bonus Coin");
            table.Add("COSTUMEDESC_Gold", "Bonus Reward");

            // name
            table.Add("COSTUMENAME_Duffy", "Duffy");
            table.Add("COSTUMENAME_TV", "Televisão");
            table.Add("COSTUMENAME_Mechanic", "Robô");
            table.Add("COSTUMENAME_Gold", "Ouro");
            table.Add("COSTUMENAME_Red", "Vermelho");
            table.Add("COSTUMENAME_Orange", "Laranja");
            table.Add("COSTUMENAME_Green", "Verde");
            table.Add("COSTUMENAME_Blue", "Azul");
            table.Add("COSTUMENAME_Navy", "Azul escuro");
            table.Add("COSTUMENAME_Violet", "Violeta");
            table.Add("COSTUMENAME_Pink", "Rosa");
            table.Add("COSTUMENAME_Black", "Preto");
            table.Add("COSTUMENAME_Rainbow", "Arco iris");
            table.Add("COSTUMENAME_CakeSkewer", "Espeto de bolo");
            table.Add("COSTUMENAME_CakeStrawberry", "Bolo de morango");
            table.Add("COSTUMENAME_CandyOrange", "Doces de laranja");
            table.Add("COSTUMENAME_ChickenFried", "Frango frito");
            table.Add("COSTUMENAME_ChickenSmoked", "Frango defumado");
            table.Add("COSTUMENAME_CoconutBrown", "Côco");
            table.Add("COSTUMENAME_CoconutGreen", "Coco Verde");
            table.Add("COSTUMENAME_CurriedRice", "Arroz com Curry");
            table.Add("COSTUMENAME_Daikon", "Rabanete");
            table.Add("COSTUMENAME_DeepFriedShrimp", "Camarão frito");
            table.Add("COSTUMENAME_DrinkBeer", "Cerveja");
            table.Add("COSTUMENAME_DrinkCola", "Coca");
            table.Add("COSTUMENAME_Gimbap", "Gimbap");
            table.Add("COSTUMENAME_Hotdog", "Cachorro quente");
            table.Add("COSTUMENAME_MacaroonChoco", "Macaroon chocolate");
            table.Add("COSTUMENAME_MacaroonStrawberry", "Morango Macaroon");
            table.Add("COSTUMENAME_MintCottonCandy", "Doce de algodão");
            table.Add("COSTUMENAME_PinkLollipop", "Pirulito");
            table.Add("COSTUMENAME_RiceBall", "Bola de arroz");
            table.Add("COSTUMENAME_Pizza", "Pizza");
            table.Add("COSTUMENAME_SoupChicken", "Sopa de galinha");
            table.Add("COSTUMENAME_SoupEgg", "Sopa de ovo");
            table.Add("COSTUMENAME_Takoyaki", "Takoyaki");
            table.Add("COSTUMENAME_SushiEgg", "Egg Sushi");
            table.Add("COSTUMENAME_SushiSalmon", "Sushi de salmão");
            table.Add("COSTUMENAME_Hoppang", "Pão");
            table.Add("COSTUMENAME_Square", "Caixa");
            table.Add("COSTUMENAME_PotionBlue", "Poção azul");
            table.Add("COSTUMENAME_PotionRed", "Poção Vermelha");
            table.Add("COSTUMENAME_SoccerBall", "Bola de futebol");
            table.Add("COSTUMENAME_Bomb", "Bomba");
            table.Add("COSTUMENAME_OfficeLady", "Fatos de Mulher");
            table.Add("COSTUMENAME_OfficeMan", "Fatos de homem");
            table.Add("COSTUMENAME_GangBlack", "Casanova");
            table.Add("COSTUMENAME_GangGreen", "Motociclista");
            table.Add("COSTUMENAME_GangPink", "Bandido");
            table.Add("COSTUMENAME_Retro", "Pixel");
            table.Add("COSTUMENAME_Clever", "Esperto");
            table.Add("COSTUMENAME_Stone", "Pedra");
            table.Add("COSTUMENAME_Girl", "Menina");
            table.Add("COSTUMENAME_Soldier", "Soldado");
            table.Add("COSTUMENAME_WhiteBird", "Pássaro");
            table.Add("COSTUMENAME_Cactus", "Cacto");
            table.Add("COSTUMENAME_Thunderbolt", "Choque elétrico");
            table.Add("COSTUMENAME_God", "Deus");
            table.Add("COSTUMENAME_Angel", "Anjo");
            table.Add("COSTUMENAME_Devil", "Diabo");
            table.Add("COSTUMENAME_KoreanDressWoman", "Noiva");
            table.Add("COSTUMENAME_KoreanDressMan", "Noivo");
            table.Add("COSTUMENAME_Bruised", "Machucado");
            table.Add("COSTUMENAME_Millionaire", "Milionário");
            // "PP" and "AP" are unchanged.
            table.Add("COSTUMENAME_PenPineapple", "PP");
            table.Add("COSTUMENAME_PenApple", "AP");
            table.Add("COSTUMENAME_Mother", "Mãe");
            table.Add("COSTUMENAME_Coin", "Moeda");
            table.Add("COSTUMENAME_CrystalBall", "Bola de cristal");
            table.Add("COSTUMENAME_Block", "Bloco");
            table.Add("COSTUMENAME_BlockForest", "Bloco verde");
            table.Add("COSTUMENAME_BlockGolden", "Bloco de Ouro");
            table.Add("COSTUMENAME_ZombieGreen", "Zombi verde");
            table.Add("COSTUMENAME_ZombieRed", "Zombi vermelho");
            table.Add("COSTUMENAME_ZombieWhite", "Zumbi branco");
            table.Add("COSTUMENAME_MummyBlack", "Múmia preta");
            table.Add("COSTUMENAME_MummyRed", "Múmia vermelha");
            table.Add("COSTUMENAME_MummyYellow", "Múmia amarela");
            table.Add("COSTUMENAME_VampireBlack", "Vampiro preto");
            table.Add("COSTUMENAME_VampireWhite", "Vampiro branco");
            table.Add("COSTUMENAME_VampireYellow", "Vampiro amarelo");
            table.Add("COSTUMENAME_MaidPink", "Empregada doméstica rosa");
            table.Add("COSTUMENAME_MaidBrown", "Empregada doméstica marrom");
            table.Add("COSTUMENAME_MaidBlonde", "Empregada doméstica loira");
            table.Add("COSTUMENAME_WitchPink", "Bruxa rosa");
            table.Add("COSTUMENAME_WitchBlack", "Bruxa preta");
            table.Add("COSTUMENAME_WitchGreen", "Bruxa verde");
            table.Add("COSTUMENAME_MoonWhite", "Lua Branca");
            table.Add("COSTUMENAME_MoonYellow", "Lua amarela");
            table.Add("COSTUMENAME_GrimReaper", "Ceifador");
            table.Add("COSTUMENAME_Skull", "Crânio");
            table.Add("COSTUMENAME_Ghost", "Fantasma");
            table.Add("COSTUMENAME_Frankenstein", "Frankenstein");
            table.Add("COSTUMENAME_Pumpkin", "lanterna de abóbora");
            // The zodiac block uses the Portuguese sign names.
            table.Add("COSTUMENAME_Aries", "Áries");
            table.Add("COSTUMENAME_Taurus", "Touro");
            table.Add("COSTUMENAME_Gemini", "Gêmeos");
            table.Add("COSTUMENAME_Cancer", "Câncer");
            table.Add("COSTUMENAME_Leo", "Leão");
            table.Add("COSTUMENAME_Virgo", "Virgem");
            table.Add("COSTUMENAME_Libra", "Libra");
            table.Add("COSTUMENAME_Scorpio", "Escorpião");
            table.Add("COSTUMENAME_Sagittarius", "Sagitário");
            table.Add("COSTUMENAME_Capricorn", "Capricórnio");
            table.Add("COSTUMENAME_Aquarius", "Aquário");
            table.Add("COSTUMENAME_Pisces", "Peixes");
            // The Winter names vary in word order.
            table.Add("COSTUMENAME_WinterYellow", "Inverno amarelo");
            table.Add("COSTUMENAME_WinterRed", "Inverno vermelho");
            table.Add("COSTUMENAME_WinterOrange", "Inverno laranja");
            table.Add("COSTUMENAME_WinterGreen", "Verde inverno");
            table.Add("COSTUMENAME_WinterBlue", "ÄAzul inverno");
            table.Add("COSTUMENAME_WinterNavy", "Inverno azul escuro");
            table.Add("COSTUMENAME_WinterViolet", "Inverno roxo");
            table.Add("COSTUMENAME_WinterPink", "Winter rose");
            table.Add("COSTUMENAME_WinterBlack", "Preto do inverno");
            // The Christmas group closes the names.
            table.Add("COSTUMENAME_Santa", "Papai Noel");
            table.Add("COSTUMENAME_Present", "Presente");
            table.Add("COSTUMENAME_Wine", "Vinho");
            table.Add("COSTUMENAME_WaterMelonJuice", "Suco de melancia");
            table.Add("COSTUMENAME_VinChaud", "Vin Chaud");
            table.Add("COSTUMENAME_Turkey", "Peru");
            table.Add("COSTUMENAME_ChristmasBlock", "Bloco de Natal");
            table.Add("COSTUMENAME_SnowBall", "Bola de neve");
            table.Add("COSTUMENAME_Snowman", "Boneco de neve");
            table.Add("COSTUMENAME_Rudolph", "Rudolph");
            table.Add("COSTUMENAME_SantaGiftBag", "Caixa de presente do Papai Noel");


            // Registers the table with SystemLanguage.Portuguese.
            SoldeTro.LanguageDatabase.AddLanguageData(UnityEngine.SystemLanguage.Portuguese, table);
        }

        /// <summary>
        /// Supplies the Russian text in the same group order; names are descriptors only, and three
        /// LOADINIG values are empty strings.
        /// </summary>
        protected override void LoadRussian() {
            // A fresh table; the Cyrillic values do not affect key matching.
            Dictionary<string, string> table = new Dictionary<string, string>();

			// Same "???" placeholder.
			table.Add("COSTUMENAME_Unknown", "???");
            table.Add("TitleLobby_String_00", "Начать игру");
			table.Add("TitleLobby_String_01", "Недоступно в призовом автомате");

            // The 6-hour wait is literal.
            table.Add("Present_Message", "Бесплатный подарок через 6 часов");

			// The PLAY labels are the English words.
			table.Add("PLAY_Resurrection", "CONTINUE");
			table.Add("PLAY_GameOver", "GAME OVER");

			table.Add("PRICE_Buy", "КУПИТЬ СЕЙЧАС");

			table.Add("RESULT_Success", "ПОБЕДА");
			table.Add("RESULT_Fail", "ПРОИГРЫШ");

            // The 100-coin cost is literal.
            table.Add("RESULT_PrizeMachineButton", "Выиграть приз (100 монет)");
            table.Add("RESULT_PrizeMachineTitle", "ПРИЗОВОЙ АВТОМАТ");

            table.Add("RESULT_PresentTitle", "БЕСПЛАТНЫЙ ПОДАРОК");
            table.Add("RESULT_PresentButton", "Получить подарок");

			table.Add("RESULT_RewardAdsTitle", "ТЕЛЕВИЗОР");
			// The 75-coin reward follows a colon inside the parentheses; the figure is literal.
			table.Add("RESULT_RewardAdsButton", "Посмотреть телевизор (награда: 75 монет)");
			// The 6-minute wait is literal.
			table.Add("RESULT_RewardAdsMessage", "Следующая награда через 6 минут");

			table.Add("RESULT_ReviewTitle", "ОТЗЫВ");
			table.Add("RESULT_ReviewButton", "Написать отзыв");

            // Result titles pair a descriptor with the Cyrillic Duffy.
            table.Add("RESULT_TVDuffyTitle", "телевидение Даффи");
            table.Add("RESULT_MechanicDuffyTitle", "робот Даффи");
            table.Add("RESULT_GoldDuffyTitle", "Золото Даффи");

			// The Facebook title keeps the Latin uppercase spelling.
			table.Add("RESULT_FacebookTitle", "FACEBOOK");
			table.Add("RESULT_FacebookButton", "Поставить лайк");

            table.Add("RESULT_MountainTitle", "ЖЕЛУДЬ ГОРА");
            table.Add("RESULT_BirdForestTitle", "ПТИЧЬИ ЛЕСА");
            table.Add("RESULT_CliffTitle", "Утес");

            table.Add("RESULT_BirdForestButton", "Играть");

			// Tutorial lines end with full stops.
			table.Add("TUTORIAL_Tap", "Нажми на экран.");
			table.Add("TUTORIAL_StopBlock", "Нажми на экран, чтобы остановить блок.");
			// The HP note keeps the Latin letters HP inside Cyrillic text.
			table.Add("TUTORIAL_CannotFly", "Даффи не может летать, она всего лишь птенец. (Понижение HP).");
			table.Add("TUTORIAL_Recovery", "Пожалуйста, помоги Даффи передвигаться. (Восстановление HP).");
			table.Add("TUTORIAL_Predator", "Защити Даффи от лесных хищников.");


            // The five loading messages are Russian.
            table.Add("LOADINIG_Bird", "Даффи хочет летать.");
			table.Add("LOADINIG_Decay", "Действуй!");
			table.Add("LOADINIG_Fake", "Пожалуйста, будь осторожен.");
			table.Add("LOADINIG_HPRecovery", "Даффи нужна твоя помощь.");
			table.Add("LOADINIG_Spin", "Даффи ненавидит колючки.");


            // Gold, Mechanic and Retro are empty strings; the Gang keys are single spaces.
            table.Add("LOADINIG_Gold", "");

            table.Add("LOADINIG_Mechanic", "");

            table.Add("LOADINIG_Retro", "");

            table.Add("LOADINIG_GangBlack", " ");
            table.Add("LOADINIG_GangGreen", " ");

            // costume

            // desc
            table.Add("COSTUMEDESC_TV", "No Ads");
            table.Add("COSTUMEDESC_Mechanic", "Bonus Coin");
            table.Add("COSTUMEDESC_Gold", "Bonus Reward");

            // name
            table.Add("COSTUMENAME_Duffy", "Даффи");
            table.Add("COSTUMENAME_TV", "телевидение");
            table.Add("COSTUMENAME_Mechanic", "робот");
            table.Add("COSTUMENAME_Gold", "Золото");
            table.Add("COSTUMENAME_Red", "красный");
            table.Add("COSTUMENAME_Orange", "оранжевый");
            table.Add("COSTUMENAME_Green", "зеленый");
            table.Add("COSTUMENAME_Blue", "синий");
            table.Add("COSTUMENAME_Navy", "Темно-синий");
            table.Add("COSTUMENAME_Violet", "Фиолетовый");
            table.Add("COSTUMENAME_Pink", "розовый");
            table.Add("COSTUMENAME_Black", "черный");
            table.Add("COSTUMENAME_Rainbow", "радуга");
            table.Add("COSTUMENAME_CakeSkewer", "торт Шашлык");
            table.Add("COSTUMENAME_CakeStrawberry", "Клубничный пирог");
            table.Add("COSTUMENAME_CandyOrange", "Оранжевый конфеты");
            table.Add("COSTUMENAME_ChickenFried", "Жареный цыпленок");
            table.Add("COSTUMENAME_ChickenSmoked", "копченая курица");
            table.Add("COSTUMENAME_CoconutBrown", "Кокос");
            table.Add("COSTUMENAME_CoconutGreen", "Зеленый Кокос");
            table.Add("COSTUMENAME_CurriedRice", "Curried Райс");
            table.Add("COSTUMENAME_Daikon", "редис");
            table.Add("COSTUMENAME_DeepFriedShrimp", "Жареные креветки");
            table.Add("COSTUMENAME_DrinkBeer", "Пиво");
            table.Add("COSTUMENAME_DrinkCola", "кола");
            table.Add("COSTUMENAME_Gimbap", "кимбап");
            table.Add("COSTUMENAME_Hotdog", "Хотдог");
            table.Add("COSTUMENAME_MacaroonChoco", "Шоколад миндальное печенье");
            table.Add("COSTUMENAME_MacaroonStrawberry", "Клубничное миндальное");
            table.Add("COSTUMENAME_MintCottonCandy", "Mint Cotton Candy");
            table.Add("COSTUMENAME_PinkLollipop", "Розовый леденец");
            table.Add("COSTUMENAME_RiceBall", "Рисовый шарик");
            table.Add("COSTUMENAME_Pizza", "Пицца");
            table.Add("COSTUMENAME_SoupChicken", "Куриный суп");
            table.Add("COSTUMENAME_SoupEgg", "Яичный суп");
            table.Add("COSTUMENAME_Takoyaki", "Takoyaki");
            table.Add("COSTUMENAME_SushiEgg", "Яйцо Суши");
            table.Add("COSTUMENAME_SushiSalmon", "Лосось суши");
            table.Add("COSTUMENAME_Hoppang", "Хлеб");
            table.Add("COSTUMENAME_Square", "коробка");
            table.Add("COSTUMENAME_PotionBlue", "Синий зелье");
            table.Add("COSTUMENAME_PotionRed", "Красное зелье");
            table.Add("COSTUMENAME_SoccerBall", "Футбольный мяч");
            table.Add("COSTUMENAME_Bomb", "Бомбить");
            table.Add("COSTUMENAME_OfficeLady", "Женские костюмы");
            table.Add("COSTUMENAME_OfficeMan", "Мужские костюмы");
            table.Add("COSTUMENAME_GangBlack", "Казанова");
            table.Add("COSTUMENAME_GangGreen", "Байкер");
            table.Add("COSTUMENAME_GangPink", "задира");
            table.Add("COSTUMENAME_Retro", "пиксель");
            table.Add("COSTUMENAME_Clever", "Умная");
            table.Add("COSTUMENAME_Stone", "Камень");
            table.Add("COSTUMENAME_Girl", "девушка");
            table.Add("COSTUMENAME_Soldier", "военнослужащий");
            table.Add("COSTUMENAME_WhiteBird", "птица");
            table.Add("COSTUMENAME_Cactus", "Кактус");
            table.Add("COSTUMENAME_Thunderbolt", "электриза́ция");
            table.Add("COSTUMENAME_God", "Бог");
            table.Add("COSTUMENAME_Angel", "ангел");
            table.Add("COSTUMENAME_Devil", "дьявол");
            table.Add("COSTUMENAME_KoreanDressWoman", "невеста");
            table.Add("COSTUMENAME_KoreanDressMan", "конюх");
            table.Add("COSTUMENAME_Bruised", "Синяки");
            table.Add("COSTUMENAME_Millionaire", "миллионер");
            // "PP" and "AP" are unchanged.
            table.Add("COSTUMENAME_PenPineapple", "PP");
            table.Add("COSTUMENAME_PenApple", "AP");
            table.Add("COSTUMENAME_Mother", "Мама");
            table.Add("COSTUMENAME_Coin", "Монета");
            table.Add("COSTUMENAME_CrystalBall", "Хрустальный шар");
            table.Add("COSTUMENAME_Block", "блок");
            table.Add("COSTUMENAME_BlockForest", "Зеленый блок");
            table.Add("COSTUMENAME_BlockGolden", "Золотой блок");
            table.Add("COSTUMENAME_ZombieGreen", "Зеленый зомби");
            table.Add("COSTUMENAME_ZombieRed", "Красный зомби");
            table.Add("COSTUMENAME_ZombieWhite", "Белый зомби");
            table.Add("COSTUMENAME_MummyBlack", "Черный Му́мия");
            table.Add("COSTUMENAME_MummyRed", "Красный Му́мия");
            table.Add("COSTUMENAME_MummyYellow", "Желтый Му́мия");
            table.Add("COSTUMENAME_VampireBlack", "Черный Вампир");
            table.Add("COSTUMENAME_VampireWhite", "Белый Вампир");
            table.Add("COSTUMENAME_VampireYellow", "Желтый Вампир");
            table.Add("COSTUMENAME_MaidPink", "Pозовый Горничная");
            table.Add("COSTUMENAME_MaidBrown", "Коричневый Горничная");
            table.Add("COSTUMENAME_MaidBlonde", "Blonde Горничная");
            table.Add("COSTUMENAME_WitchPink", "Розовый Ведьма");
            table.Add("COSTUMENAME_WitchBlack", "Черная Ведьма");
            table.Add("COSTUMENAME_WitchGreen", "Зеленая Ведьма");
            table.Add("COSTUMENAME_MoonWhite", "Белая Луна");
            table.Add("COSTUMENAME_MoonYellow", "Желтый Луна");
            table.Add("COSTUMENAME_GrimReaper", "Смерть с косой");
            table.Add("COSTUMENAME_Skull", "Череп");
            table.Add("COSTUMENAME_Ghost", "призрак");
            table.Add("COSTUMENAME_Frankenstein", "Франкенштейн");
            table.Add("COSTUMENAME_Pumpkin", "Светильник Джека");
            // The zodiac block uses the Russian sign names.
            table.Add("COSTUMENAME_Aries", "Овен");
            table.Add("COSTUMENAME_Taurus", "Телец");
            table.Add("COSTUMENAME_Gemini", "Близнецы");
            table.Add("COSTUMENAME_Cancer", "Рак");
            table.Add("COSTUMENAME_Leo", "Лев");
            table.Add("COSTUMENAME_Virgo", "Дева");
            table.Add("COSTUMENAME_Libra", "Весы");
            table.Add("COSTUMENAME_Scorpio", "Скорпион");
            table.Add("COSTUMENAME_Sagittarius", "Стрелец");
            table.Add("COSTUMENAME_Capricorn", "Козерог");
            table.Add("COSTUMENAME_Aquarius", "Водолей");
            table.Add("COSTUMENAME_Pisces", "Рыбы");
            // The Winter names put the season first in most entries.
            table.Add("COSTUMENAME_WinterYellow", "Зимний желтый");
            table.Add("COSTUMENAME_WinterRed", "Зима красный");
            table.Add("COSTUMENAME_WinterOrange", "Зима оранжевый");
            table.Add("COSTUMENAME_WinterGreen", "Зима зеленый");
            table.Add("COSTUMENAME_WinterBlue", "Зима синий");
            table.Add("COSTUMENAME_WinterNavy", "Зима Темно-синий");
            table.Add("COSTUMENAME_WinterViolet", "Зима Фиолетовый");
            table.Add("COSTUMENAME_WinterPink", "Зима розовый");
            table.Add("COSTUMENAME_WinterBlack", "Зима черный");
            // The Christmas group closes the names.
            table.Add("COSTUMENAME_Santa", "Санта Клаус");
            table.Add("COSTUMENAME_Present", "дарить");
            table.Add("COSTUMENAME_Wine", "Вино");
            table.Add("COSTUMENAME_WaterMelonJuice", "Арбузный сок");
            table.Add("COSTUMENAME_VinChaud", "Горячее вино");
            table.Add("COSTUMENAME_Turkey", "Инде́йка");
            table.Add("COSTUMENAME_ChristmasBlock", "Рождество Блок");
            table.Add("COSTUMENAME_SnowBall", "Снежный шар");
            table.Add("COSTUMENAME_Snowman", "Снеговик");
            table.Add("COSTUMENAME_Rudolph", "Рудольф");
            table.Add("COSTUMENAME_SantaGiftBag", "Подарочная коробка Санта-Клауса");


            // Registers the table with SystemLanguage.Russian.
            SoldeTro.LanguageDatabase.AddLanguageData(UnityEngine.SystemLanguage.Russian, table);
        }

        /// <summary>
        /// Supplies the Arabic text in the same group order. The strings are stored in logical
        /// reading order, as Unicode requires; any right-to-left shaping or reordering happens
        /// wherever the text is drawn, not here.
        /// </summary>
        protected override void LoadArabic() {
            // A fresh table; keys stay ASCII, so key order and matching are unaffected by the
            // script of the values.
            Dictionary<string, string> table = new Dictionary<string, string>();

			// Same "???" placeholder.
			table.Add("COSTUMENAME_Unknown", "???");
            table.Add("TitleLobby_String_00", "بدء اللعبة");
			table.Add("TitleLobby_String_01", "ليس متاح من جهاز الجوائز");

            // The digit 6 is an ASCII digit inside Arabic text, and is literal.
            table.Add("Present_Message", "هدية مجانية بعد 6 ساعات");

			// The PLAY labels are the English words.
			table.Add("PLAY_Resurrection", "CONTINUE");
			table.Add("PLAY_GameOver", "GAME OVER");

			table.Add("PRICE_Buy", "اشتري الآن");

			table.Add("RESULT_Success", "نجاح");
			table.Add("RESULT_Fail", "فشل");

            // The 100-coin cost uses ASCII digits within the Arabic caption.
            table.Add("RESULT_PrizeMachineButton", "فز بالجائزة (100 عملة)");
            table.Add("RESULT_PrizeMachineTitle", "ماكينة الجوائز");

            table.Add("RESULT_PresentTitle", "هدية مجانية");
            table.Add("RESULT_PresentButton", "احصل على هدية");

			table.Add("RESULT_RewardAdsTitle", "التلفاز");
			// The 75-coin reward is literal.
			table.Add("RESULT_RewardAdsButton", "مشاهدة التلفاز (مكافأة 75 عملة)");
			// The 6-minute wait is literal.
			table.Add("RESULT_RewardAdsMessage", "المكافأة القادمة بعد 6 دقائق");

			table.Add("RESULT_ReviewTitle", "مراجعة");
			table.Add("RESULT_ReviewButton", "أكتب مراجعة");

            // Result titles put the Arabic Duffy after the descriptor word in the string.
            table.Add("RESULT_TVDuffyTitle", "تلفزيون دافي");
            table.Add("RESULT_MechanicDuffyTitle", "رجل الالي دافي");
            table.Add("RESULT_GoldDuffyTitle", "ذهب دافي");

			// Unlike most tables, the Facebook title here is written in Arabic script.
			table.Add("RESULT_FacebookTitle", "فيسبوك");
			table.Add("RESULT_FacebookButton", "إعجاب");

            table.Add("RESULT_MountainTitle", "الجوزة تل");
            table.Add("RESULT_BirdForestTitle", "غابات الطيور");
            table.Add("RESULT_CliffTitle", "جرف");

            table.Add("RESULT_BirdForestButton", "العب");

			// Tutorial text is Arabic; the first line has no final full stop.
			table.Add("TUTORIAL_Tap", "اضغط على شاشتك");
			table.Add("TUTORIAL_StopBlock", "اضغط على شاشتك لإيقاف الكتلة.");
			// The HP note keeps the Latin letters HP inside the Arabic sentence.
			table.Add("TUTORIAL_CannotFly", "دافي لا يستطيع الطيران لإنه طير صغير. (نقص HP)");
			table.Add("TUTORIAL_Recovery", "ساعد دافي على الحركة من فضلك (استعادة HP)");
			table.Add("TUTORIAL_Predator", "احم دافي من الحيوانات المفترسة في الغابة.");


            // The five loading messages are Arabic.
            table.Add("LOADINIG_Bird", "دافي يريد الطيران.");
			table.Add("LOADINIG_Decay", "حركها!");
			table.Add("LOADINIG_Fake", "احترس من خطواتك من فضلك.");
			table.Add("LOADINIG_HPRecovery", "دافي بحاجة إلى مساعدتك.");
			table.Add("LOADINIG_Spin", "دافي يكره الأشجار الصغيرة.");


            // Gold, Mechanic, Retro and both Gang keys are single spaces, so each is present and
            // non-empty.
            table.Add("LOADINIG_Gold", " ");

            table.Add("LOADINIG_Mechanic", " ");

            table.Add("LOADINIG_Retro", " ");

            table.Add("LOADINIG_GangBlack", " ");
            table.Add("LOADINIG_GangGreen", " ");

            // costume

            // desc
            table.Add("COSTUMEDESC_TV", "No Ads");
            table.Add("COSTUMEDESC_Mechanic", "Bonus Coin");
            table.Add("COSTUMEDESC_Gold", "Bonus Reward");

            // name
            table.Add("COSTUMENAME_Duffy", "دافي");
            table.Add("COSTUMENAME_TV", "تلفزيون");
            table.Add("COSTUMENAME_Mechanic", "رجل الالي");
            table.Add("COSTUMENAME_Gold", "ذهب");
            table.Add("COSTUMENAME_Red", "أحمر");
            table.Add("COSTUMENAME_Orange", "البرتقالي");
            table.Add("COSTUMENAME_Green", "أخضر");
            table.Add("COSTUMENAME_Blue", "أزرق");
            table.Add("COSTUMENAME_Navy", "ازرق غامق");
            table.Add("COSTUMENAME_Violet", "البنفسجي");
            table.Add("COSTUMENAME_Pink", "وردي");
            table.Add("COSTUMENAME_Black", "أسود");
            table.Add("COSTUMENAME_Rainbow", "قوس قزح");
            table.Add("COSTUMENAME_CakeSkewer", "كعكة سيخ");
            table.Add("COSTUMENAME_CakeStrawberry", "كعكة الفراولة");
            table.Add("COSTUMENAME_CandyOrange", "البرتقال كاندي");
            table.Add("COSTUMENAME_ChickenFried", "دجاج مقلي");
            table.Add("COSTUMENAME_ChickenSmoked", "دجاج مدخن");
            table.Add("COSTUMENAME_CoconutBrown", "جوزة الهند");
            table.Add("COSTUMENAME_CoconutGreen", "الأخضر جوز الهند");
            table.Add("COSTUMENAME_CurriedRice", "الأرز الكاري");
            table.Add("COSTUMENAME_Daikon", "فجل");
            table.Add("COSTUMENAME_DeepFriedShrimp", "جمبري مقلي");
            table.Add("COSTUMENAME_DrinkBeer", "بيرة");
            table.Add("COSTUMENAME_DrinkCola", "الكولا");
            table.Add("COSTUMENAME_Gimbap", "كيمباب");
            table.Add("COSTUMENAME_Hotdog", "نقانق");
            table.Add("COSTUMENAME_MacaroonChoco", "الشوكولاته معكرون");
            table.Add("COSTUMENAME_MacaroonStrawberry", "الفراولة المعكرون");
            table.Add("COSTUMENAME_MintCottonCandy", "حلوى القطن");
            table.Add("COSTUMENAME_PinkLollipop", "الوردي المصاصة");
            table.Add("COSTUMENAME_RiceBall", "كرة الأرز");
            table.Add("COSTUMENAME_Pizza", "بيتزا");
            table.Add("COSTUMENAME_SoupChicken", "حساء الدجاج");
            table.Add("COSTUMENAME_SoupEgg", "حساء البيض");
            table.Add("COSTUMENAME_Takoyaki", "تاكوياكي");
            table.Add("COSTUMENAME_SushiEgg", "السوشي البيض");
            table.Add("COSTUMENAME_SushiSalmon", "سمك السلمون السوشي");
            table.Add("COSTUMENAME_Hoppang", "خبز");
            table.Add("COSTUMENAME_Square", "صندوق");
            table.Add("COSTUMENAME_PotionBlue", "الأزرق جرعة");
            table.Add("COSTUMENAME_PotionRed", "الأحمر جرعة");
            table.Add("COSTUMENAME_SoccerBall", "كرة القدم");
            table.Add("COSTUMENAME_Bomb", "قنبلة");
            table.Add("COSTUMENAME_OfficeLady", "البدلات النسائية");
            table.Add("COSTUMENAME_OfficeMan", "الدعاوى");
            table.Add("COSTUMENAME_GangBlack", "كازانوفا");
            table.Add("COSTUMENAME_GangGreen", "راكب الدراجة النارية");
            table.Add("COSTUMENAME_GangPink", "بلطجي");
            table.Add("COSTUMENAME_Retro", "بكسل");
            table.Add("COSTUMENAME_Clever", "ذكي");
            table.Add("COSTUMENAME_Stone", "حجر");
            table.Add("COSTUMENAME_Girl", "فتاة");
            table.Add("COSTUMENAME_Soldier", "جندي");
            table.Add("COSTUMENAME_WhiteBird", "طائر");
            table.Add("COSTUMENAME_Cactus", "صبار");
            table.Add("COSTUMENAME_Thunderbolt", "صدمة كهربائية");
            table.Add("COSTUMENAME_God", "يسوع");
            table.Add("COSTUMENAME_Angel", "ملاك");
            table.Add("COSTUMENAME_Devil", "إبليس");
            table.Add("COSTUMENAME_KoreanDressWoman", "عروس");
            table.Add("COSTUMENAME_KoreanDressMan", "عريس");
            table.Add("COSTUMENAME_Bruised", "الكدمات");
            table.Add("COSTUMENAME_Millionaire", "مليونير");
            // "PP" and "AP" stay Latin letters inside this otherwise Arabic list.
            table.Add("COSTUMENAME_PenPineapple", "PP");
            table.Add("COSTUMENAME_PenApple", "AP");
            table.Add("COSTUMENAME_Mother", "أم");
            table.Add("COSTUMENAME_Coin", "نقود ذهبية ");
            table.Add("COSTUMENAME_CrystalBall", "كره كريستال");
            table.Add("COSTUMENAME_Block", "كتلة");
            table.Add("COSTUMENAME_BlockForest", "كتلة الأخضر");
            table.Add("COSTUMENAME_BlockGolden", "كتلة الذهب");
            table.Add("COSTUMENAME_ZombieGreen", "الأخضر الكسول");
            table.Add("COSTUMENAME_ZombieRed", "الأحمر الكسول");
            table.Add("COSTUMENAME_ZombieWhite", "الأبيض الكسول");
            table.Add("COSTUMENAME_MummyBlack", "أسود المومياء");
            table.Add("COSTUMENAME_MummyRed", "الأحمر المومياء");
            table.Add("COSTUMENAME_MummyYellow", "المومياء الأصفر");
            table.Add("COSTUMENAME_VampireBlack", "مصاص الدماء الأسود");
            table.Add("COSTUMENAME_VampireWhite", "الأبيض مصاص الدماء");
            table.Add("COSTUMENAME_VampireYellow", "مصاص الدماء الأصفر");
            table.Add("COSTUMENAME_MaidPink", "الوردي خادمة");
            table.Add("COSTUMENAME_MaidBrown", "براون خادمة");
            table.Add("COSTUMENAME_MaidBlonde", "شقراء خادمة");
            table.Add("COSTUMENAME_WitchPink", "الساحرة الوردي");
            table.Add("COSTUMENAME_WitchBlack", "الساحرة السوداء");
            table.Add("COSTUMENAME_WitchGreen", "الساحرة الخضراء");
            table.Add("COSTUMENAME_MoonWhite", "الأبيض القمر");
            table.Add("COSTUMENAME_MoonYellow", "القمر الأصفر");
            table.Add("COSTUMENAME_GrimReaper", "حفاف الأرواح");
            table.Add("COSTUMENAME_Skull", "جمجمة");
            table.Add("COSTUMENAME_Ghost", "شبح");
            table.Add("COSTUMENAME_Frankenstein", "فرانكشتاين");
            table.Add("COSTUMENAME_Pumpkin", "جاك يا فانوس");
            // The zodiac block uses the Arabic sign names.
            table.Add("COSTUMENAME_Aries", "الحمل");
            table.Add("COSTUMENAME_Taurus", "الثور");
            table.Add("COSTUMENAME_Gemini", "الجوزاء");
            table.Add("COSTUMENAME_Cancer", "السرطان");
            table.Add("COSTUMENAME_Leo", "الأسد");
            table.Add("COSTUMENAME_Virgo", "العذراء");
            table.Add("COSTUMENAME_Libra", "الميزان");
            table.Add("COSTUMENAME_Scorpio", "العقرب");
            table.Add("COSTUMENAME_Sagittarius", "الرامي");
            table.Add("COSTUMENAME_Capricorn", "الجدي");
            table.Add("COSTUMENAME_Aquarius", "الدلو");
            table.Add("COSTUMENAME_Pisces", "الحوت");
            // The Winter names put the season word first in most entries.
            table.Add("COSTUMENAME_WinterYellow", "الشتاء الأصفر");
            table.Add("COSTUMENAME_WinterRed", "الأحمر في فصل الشتاء");
            table.Add("COSTUMENAME_WinterOrange", "الشتاء البرتقال");
            table.Add("COSTUMENAME_WinterGreen", "الشتاء الأخضر");
            table.Add("COSTUMENAME_WinterBlue", "الشتاء الأزرق");
            table.Add("COSTUMENAME_WinterNavy", "الشتاء أزرق داكن");
            table.Add("COSTUMENAME_WinterViolet", "الشتاء البنفسجي");
            table.Add("COSTUMENAME_WinterPink", "الشتاء الوردي");
            table.Add("COSTUMENAME_WinterBlack", "الشتاء الأسود");
            // The Christmas group closes the names.
            table.Add("COSTUMENAME_Santa", "سانتا كلوز");
            table.Add("COSTUMENAME_Present", "الحالي");
            table.Add("COSTUMENAME_Wine", "نبيذ");
            table.Add("COSTUMENAME_WaterMelonJuice", "البطيخ عصير");
            table.Add("COSTUMENAME_VinChaud", "خمر ساخن");
            table.Add("COSTUMENAME_Turkey", "تركيا");
            table.Add("COSTUMENAME_ChristmasBlock", "كتلة عيد الميلاد");
            table.Add("COSTUMENAME_SnowBall", "كرة ثلجية");
            table.Add("COSTUMENAME_Snowman", "ثلج");
            table.Add("COSTUMENAME_Rudolph", "رودولف");
            table.Add("COSTUMENAME_SantaGiftBag", "سانتا هدية مربع");


            // Registers the table with SystemLanguage.Arabic.
            SoldeTro.LanguageDatabase.AddLanguageData(UnityEngine.SystemLanguage.Arabic, table);
        }

        /// <summary>
        /// Supplies the Indonesian text in the same group order, with descriptor-only names and
        /// single spaces for the five unused loading messages.
        /// </summary>
        protected override void LoadIndonesian() {
            // A fresh table with the default ordinal comparer.
            Dictionary<string, string> table = new Dictionary<string, string>();

			// Same "???" placeholder.
			table.Add("COSTUMENAME_Unknown", "???");
            table.Add("TitleLobby_String_00", "Mulai Game");
			table.Add("TitleLobby_String_01", "Tidak tersedia dari mesin hadiah");

            // The 6-hour wait is literal.
            table.Add("Present_Message", "Hadiah Gratis Setelah 6 Jam");

			// The PLAY labels are the English words.
			table.Add("PLAY_Resurrection", "CONTINUE");
			table.Add("PLAY_GameOver", "GAME OVER");

			table.Add("PRICE_Buy", "BELI SEKARANG");

			table.Add("RESULT_Success", "BERHASIL");
			table.Add("RESULT_Fail", "GAGAL");

            // The 100-coin cost is literal.
            table.Add("RESULT_PrizeMachineButton", "Menangkan hadiah (100 Koin)");
            table.Add("RESULT_PrizeMachineTitle", "MESIN HADIAH");

            table.Add("RESULT_PresentTitle", "HADIAH GRATIS");
            table.Add("RESULT_PresentButton", "Terima hadiah");

			table.Add("RESULT_RewardAdsTitle", "TELEVISI");
			// The 75-coin reward is literal.
			table.Add("RESULT_RewardAdsButton", "Tonton TV (Imbalan 75 Koin)");
			// The 6-minute wait is literal.
			table.Add("RESULT_RewardAdsMessage", "Imbalan Berikutnya Setelah 6 menit");

			table.Add("RESULT_ReviewTitle", "ULASAN");
			table.Add("RESULT_ReviewButton", "Tulis ulasan");

            // Result titles pair a descriptor with "Duffy".
            table.Add("RESULT_TVDuffyTitle", "Televisi Duffy");
            table.Add("RESULT_MechanicDuffyTitle", "Robot Duffy");
            table.Add("RESULT_GoldDuffyTitle", "Emas Duffy");

			// The Facebook title keeps the Latin spelling.
			table.Add("RESULT_FacebookTitle", "FACEBOOK");
			table.Add("RESULT_FacebookButton", "Suka");

            table.Add("RESULT_MountainTitle", "BIJI POHON EK BUKIT");
            table.Add("RESULT_BirdForestTitle", "HUTAN BURUNG");
            table.Add("RESULT_CliffTitle", "Jurang");

            table.Add("RESULT_BirdForestButton", "Main");

			// Tutorial lines end with full stops.
			table.Add("TUTORIAL_Tap", "Ketuk layarmu.");
			table.Add("TUTORIAL_StopBlock", "Ketuk layarmu untuk menghentikan blok.");
			// The HP note in parentheses is part of the literal.
			table.Add("TUTORIAL_CannotFly", "Duffy belum bisa terbang karena dia burung yang masih kecil. (Penurunan HP)");
			table.Add("TUTORIAL_Recovery", "Bantulah Duffy bergerak. (Pemulihan HP)");
			table.Add("TUTORIAL_Predator", "Lindungi Duffy dari para pemangsa di hutan.");


            // The five loading messages are Indonesian.
            table.Add("LOADINIG_Bird", "Duffy ingin terbang.");
			table.Add("LOADINIG_Decay", "Goyangkan!");
			table.Add("LOADINIG_Fake", "Perhatikan langkahmu.");
			table.Add("LOADINIG_HPRecovery", "Duffy perlu bantuanmu.");
			table.Add("LOADINIG_Spin", "Duffy tidak suka semak berduri.");


            // Gold, Mechanic, Retro and both Gang keys are single spaces.
            table.Add("LOADINIG_Gold", " ");

            table.Add("LOADINIG_Mechanic", " ");

            table.Add("LOADINIG_Retro", " ");

            table.Add("LOADINIG_GangBlack", " ");
            table.Add("LOADINIG_GangGreen", " ");

            // costume

            // desc
            table.Add("COSTUMEDESC_TV", "No Ads");
            table.Add("COSTUMEDESC_Mechanic", "Bonus Coin");
            table.Add("COSTUMEDESC_Gold", "Bonus Reward");

            // name
            table.Add("COSTUMENAME_Duffy", "Duffy");
            table.Add("COSTUMENAME_TV", "Televisi");
            table.Add("COSTUMENAME_Mechanic", "Robot");
            table.Add("COSTUMENAME_Gold", "Emas");
            table.Add("COSTUMENAME_Red", "Merah");
            table.Add("COSTUMENAME_Orange", "Jeruk");
            table.Add("COSTUMENAME_Green", "Hijau");
            table.Add("COSTUMENAME_Blue", "Biru");
            table.Add("COSTUMENAME_Navy", "Biru tua");
            table.Add("COSTUMENAME_Violet", "Ungu");
            table.Add("COSTUMENAME_Pink", "Berwarna merah muda");
            table.Add("COSTUMENAME_Black", "Hitam");
            table.Add("COSTUMENAME_Rainbow", "Pelangi");
            table.Add("COSTUMENAME_CakeSkewer", "Kue Skewer");
            table.Add("COSTUMENAME_CakeStrawberry", "Kue stroberi");
            table.Add("COSTUMENAME_CandyOrange", "Oranye Permen");
            table.Add("COSTUMENAME_ChickenFried", "Ayam goreng");
            table.Add("COSTUMENAME_ChickenSmoked", "Smoked Chicken");
            table.Add("COSTUMENAME_CoconutBrown", "Kelapa");
            table.Add("COSTUMENAME_CoconutGreen", "Hijau Kelapa");
            table.Add("COSTUMENAME_CurriedRice", "Kari Beras");
            table.Add("COSTUMENAME_Daikon", "Lobak");
            table.Add("COSTUMENAME_DeepFriedShrimp", "Udang goreng");
            table.Add("COSTUMENAME_DrinkBeer", "Bir");
            table.Add("COSTUMENAME_DrinkCola", "Soda");
            table.Add("COSTUMENAME_Gimbap", "Gimbap");
            table.Add("COSTUMENAME_Hotdog", "Hot Dog");
            table.Add("COSTUMENAME_MacaroonChoco", "Chocolate macaroon");
            table.Add("COSTUMENAME_MacaroonStrawberry", "Strawberry Macaroon");
            table.Add("COSTUMENAME_MintCottonCandy", "Permen kapas");
            table.Add("COSTUMENAME_PinkLollipop", "Merah muda Lollipop");
            table.Add("COSTUMENAME_RiceBall", "Bola nasi");
            table.Add("COSTUMENAME_Pizza", "Pizza");
            table.Add("COSTUMENAME_SoupChicken", "Sup ayam");
            table.Add("COSTUMENAME_SoupEgg", "Telur Soup");
            table.Add("COSTUMENAME_Takoyaki", "Takoyaki");
            table.Add("COSTUMENAME_SushiEgg", "Telur Sushi");
            table.Add("COSTUMENAME_SushiSalmon", "Salmon Sushi");
            table.Add("COSTUMENAME_Hoppang", "Roti");
            table.Add("COSTUMENAME_Square", "Kotak");
            table.Add("COSTUMENAME_PotionBlue", "Biru Potion");
            table.Add("COSTUMENAME_PotionRed", "Merah Potion");
            table.Add("COSTUMENAME_SoccerBall", "Sepak bola");
            table.Add("COSTUMENAME_Bomb", "Bom");
            table.Add("COSTUMENAME_OfficeLady", "Setelan Wanita");
            table.Add("COSTUMENAME_OfficeMan", "Setelan Pria");
            table.Add("COSTUMENAME_GangBlack", "Casanova");
            table.Add("COSTUMENAME_GangGreen", "Pengendara sepeda motor");
            table.Add("COSTUMENAME_GangPink", "Menggertak");
            table.Add("COSTUMENAME_Retro", "Pixel");
            table.Add("COSTUMENAME_Clever", "Pintar");
            table.Add("COSTUMENAME_Stone", "Batu");
            table.Add("COSTUMENAME_Girl", "Gadis");
            table.Add("COSTUMENAME_Soldier", "Tentara");
            table.Add("COSTUMENAME_WhiteBird", "Burung");
            table.Add("COSTUMENAME_Cactus", "Kaktus");
            table.Add("COSTUMENAME_Thunderbolt", "Sengatan listrik");
            table.Add("COSTUMENAME_God", "Allah");
            table.Add("COSTUMENAME_Angel", "Malaikat");
            table.Add("COSTUMENAME_Devil", "Setan");
            table.Add("COSTUMENAME_KoreanDressWoman", "Pengantin");
            table.Add("COSTUMENAME_KoreanDressMan", "Pengantin laki-laki");
            table.Add("COSTUMENAME_Bruised", "Lebam");
            table.Add("COSTUMENAME_Millionaire", "Jutawan");
            // "PP" and "AP" are unchanged.
            table.Add("COSTUMENAME_PenPineapple", "PP");
            table.Add("COSTUMENAME_PenApple", "AP");
            table.Add("COSTUMENAME_Mother", "Ibu");
            table.Add("COSTUMENAME_Coin", "Koin");
            table.Add("COSTUMENAME_CrystalBall", "Bola kristal");
            table.Add("COSTUMENAME_Block", "Blok");
            table.Add("COSTUMENAME_BlockForest", "Blok hijau");
            table.Add("COSTUMENAME_BlockGolden", "Blok emas");
            table.Add("COSTUMENAME_ZombieGreen", "Hijau Zombi ");
            table.Add("COSTUMENAME_ZombieRed", "Merah Zombi ");
            table.Add("COSTUMENAME_ZombieWhite", "Putih Zombi ");
            table.Add("COSTUMENAME_MummyBlack", "Hitam Mumi");
            table.Add("COSTUMENAME_MummyRed", "Merah Mumi");
            table.Add("COSTUMENAME_MummyYellow", "Kuning Mumi");
            table.Add("COSTUMENAME_VampireBlack", "Hitam Vampire");
            table.Add("COSTUMENAME_VampireWhite", "Putih Vampire");
            table.Add("COSTUMENAME_VampireYellow", "Kuning Vampire");
            table.Add("COSTUMENAME_MaidPink", "Merah muda Pembantu");
            table.Add("COSTUMENAME_MaidBrown", "Brown Pembantu");
            table.Add("COSTUMENAME_MaidBlonde", "Blonde Pembantu");
            table.Add("COSTUMENAME_WitchPink", "Penyihir merah muda");
            table.Add("COSTUMENAME_WitchBlack", "Hitam Penyihir");
            table.Add("COSTUMENAME_WitchGreen", "Penyihir hijau");
            table.Add("COSTUMENAME_MoonWhite", "Putih Bulan");
            table.Add("COSTUMENAME_MoonYellow", "Kuning Moon");
            table.Add("COSTUMENAME_GrimReaper", "Malaikat maut");
            table.Add("COSTUMENAME_Skull", "Tengkorak");
            table.Add("COSTUMENAME_Ghost", "Hantu");
            table.Add("COSTUMENAME_Frankenstein", "Frankenstein");
            table.Add("COSTUMENAME_Pumpkin", "Jack-o'-Lantern");
            // The zodiac names here are Latin sign names.
            table.Add("COSTUMENAME_Aries", "Aries");
            table.Add("COSTUMENAME_Taurus", "Taurus");
            table.Add("COSTUMENAME_Gemini", "Gemini");
            table.Add("COSTUMENAME_Cancer", "Cancer");
            table.Add("COSTUMENAME_Leo", "Leo");
            table.Add("COSTUMENAME_Virgo", "Virgo");
            table.Add("COSTUMENAME_Libra", "Libra");
            table.Add("COSTUMENAME_Scorpio", "Scorpius");
            table.Add("COSTUMENAME_Sagittarius", "Sagittarius");
            table.Add("COSTUMENAME_Capricorn", "Capricornus");
            table.Add("COSTUMENAME_Aquarius", "Aquarius");
            table.Add("COSTUMENAME_Pisces", "Pisces");
            // The Winter block holds nine entries, one per colour key, in the same key order as
            // the English table.
            table.Add("COSTUMENAME_WinterYellow", "Sarı Kış");
            table.Add("COSTUMENAME_WinterRed", "Kış kırmızı");
            table.Add("COSTUMENAME_WinterOrange", "Kış turuncu");
            table.Add("COSTUMENAME_WinterGreen", "Kış yeşil");
            table.Add("COSTUMENAME_WinterBlue", "Kış mavi");
            table.Add("COSTUMENAME_WinterNavy", "Kış Lacivert");
            table.Add("COSTUMENAME_WinterViolet", "Kış Mor");
            table.Add("COSTUMENAME_WinterPink", "Kış pembe");
            table.Add("COSTUMENAME_WinterBlack", "Kış siyah");
            // The Christmas group closes the names.
            table.Add("COSTUMENAME_Santa", "Noel Baba");
            table.Add("COSTUMENAME_Present", "Hadiah");
            table.Add("COSTUMENAME_Wine", "Anggur");
            table.Add("COSTUMENAME_WaterMelonJuice", "Juice semangka");
            table.Add("COSTUMENAME_VinChaud", "Anggur panas");
            table.Add("COSTUMENAME_Turkey", "Kalkun");
            table.Add("COSTUMENAME_ChristmasBlock", "Blok Natal");
            table.Add("COSTUMENAME_SnowBall", "Snowball");
            table.Add("COSTUMENAME_Snowman", "Orang-orangan salju");
            table.Add("COSTUMENAME_Rudolph", "Rudolph");
            table.Add("COSTUMENAME_SantaGiftBag", "Santa Hadiah Box");


            // Registers the table with SystemLanguage.Indonesian.
            SoldeTro.LanguageDatabase.AddLanguageData(UnityEngine.SystemLanguage.Indonesian, table);
        }

        /// <summary>
        /// Supplies the Turkish text in the same group order, with descriptor-only names and single
        /// spaces for the five unused loading messages.
        /// </summary>
        protected override void LoadTurkish() {
            // A fresh table. Turkish dotted and dotless i appear only in values; keys are compared
            // ordinally, so culture casing rules play no part in lookups.
            Dictionary<string, string> table = new Dictionary<string, string>();

			// Same "???" placeholder.
			table.Add("COSTUMENAME_Unknown", "???");
            table.Add("TitleLobby_String_00", "Oyuna Başla");
			table.Add("TitleLobby_String_01", "Ödül makinesinde mevcut değil");

            // The 6-hour wait is literal.
            table.Add("Present_Message", "6 Saatten Sonra Ücretsiz Hediye");

			// The PLAY labels are the English words.
			table.Add("PLAY_Resurrection", "CONTINUE");
			table.Add("PLAY_GameOver", "GAME OVER");

			// The buy label is uppercase and contains the dotted capital İ, a distinct character
			// from ASCII I.
			table.Add("PRICE_Buy", "ŞİMDİ SATIN AL");

			table.Add("RESULT_Success", "BAŞARILI");
			table.Add("RESULT_Fail", "BAŞARISIZ");

            // The 100 in the caption is literal.
            table.Add("RESULT_PrizeMachineButton", "Ödül kazanın (100 Altın)");
            table.Add("RESULT_PrizeMachineTitle", "ÖDÜL MAKİNESİ");

            table.Add("RESULT_PresentTitle", "ÜCRETSİZ HEDİYE");
            table.Add("RESULT_PresentButton", "Hediye al");

			table.Add("RESULT_RewardAdsTitle", "TELEVİZYON");
			// The 75 in the caption is literal.
			table.Add("RESULT_RewardAdsButton", "TV izle (Ödül 75 Altın)");
			// The 6-minute wait is literal.
			table.Add("RESULT_RewardAdsMessage", "Bir Sonraki Ödül 6 Dakika Sonra");

			table.Add("RESULT_ReviewTitle", "DEĞERLENDİRME");
			table.Add("RESULT_ReviewButton", "Değerlendirme yaz");

            // Result titles pair a descriptor with "Duffy".
            table.Add("RESULT_TVDuffyTitle", "Televizyon Duffy");
            table.Add("RESULT_MechanicDuffyTitle", "Robot Duffy");
            table.Add("RESULT_GoldDuffyTitle", "Altın Duffy");

			// The Facebook title keeps the Latin uppercase spelling.
			table.Add("RESULT_FacebookTitle", "FACEBOOK");
			table.Add("RESULT_FacebookButton", "Beğen");

            table.Add("RESULT_MountainTitle", "MEŞE PALAMUDU TEPE");
            table.Add("RESULT_BirdForestTitle", "KUŞ ORMANLARI");
            table.Add("RESULT_CliffTitle", "Uçurum");

            table.Add("RESULT_BirdForestButton", "Oyna");

			// Tutorial lines end with full stops.
			table.Add("TUTORIAL_Tap", "Ekrana dokunun.");
			table.Add("TUTORIAL_StopBlock", "Bloku durdurmak için ekrana dokunun.");
			// The HP note in parentheses is part of the literal.
			table.Add("TUTORIAL_CannotFly", "Duffy küçük bir kuş olduğu için uçamaz. (HP azalması)");
			table.Add("TUTORIAL_Recovery", "Lütfen Duffy'nin hareketine yardım edin. (HP kurtarma)");
			table.Add("TUTORIAL_Predator", "Duffy'yi ormandaki yırtıcı hayvanlardan koruyun.");


            // The five loading messages are Turkish.
            table.Add("LOADINIG_Bird", "Duffy uçmak istiyor.");
			table.Add("LOADINIG_Decay", "Acele edin!");
			table.Add("LOADINIG_Fake", "Lütfen dikkat edin.");
			table.Add("LOADINIG_HPRecovery", "Duffy'nin size ihtiyacı var.");
			table.Add("LOADINIG_Spin", "Duffy dikenli çalılıklardan nefret eder.");


            // Gold, Mechanic, Retro and both Gang keys are single spaces.
            table.Add("LOADINIG_Gold", " ");

            table.Add("LOADINIG_Mechanic", " ");

            table.Add("LOADINIG_Retro", " ");

            table.Add("LOADINIG_GangBlack", " ");
            table.Add("LOADINIG_GangGreen", " ");

            // costume

            // desc
            table.Add("COSTUMEDESC_TV", "No Ads");
            table.Add("COSTUMEDESC_Mechanic", "Bonus Coin");
            table.Add("COSTUMEDESC_Gold", "Bonus Reward");

            // name
            table.Add("COSTUMENAME_Duffy", "Duffy");
            table.Add("COSTUMENAME_TV", "Televizyon");
            table.Add("COSTUMENAME_Mechanic", "Robot");
            table.Add("COSTUMENAME_Gold", "Altın");
            table.Add("COSTUMENAME_Red", "Kırmızı");
            table.Add("COSTUMENAME_Orange", "Portakal");
            table.Add("COSTUMENAME_Green", "Yeşil");
            table.Add("COSTUMENAME_Blue", "Mavi");
            table.Add("COSTUMENAME_Navy", "Koyu mavi");
            table.Add("COSTUMENAME_Violet", "Menekşe");
            table.Add("COSTUMENAME_Pink", "Pembe");
            table.Add("COSTUMENAME_Black", "Siyah");
            table.Add("COSTUMENAME_Rainbow", "Gökkuşağı");
            table.Add("COSTUMENAME_CakeSkewer", "Kek Şiş");
            table.Add("COSTUMENAME_CakeStrawberry", "Çilekli Pasta");
            table.Add("COSTUMENAME_CandyOrange", "Turuncu Şeker");
            table.Add("COSTUMENAME_ChickenFried", "Kızarmış tavuk");
            table.Add("COSTUMENAME_ChickenSmoked", "Füme tavuk");
            table.Add("COSTUMENAME_CoconutBrown", "Hindistan cevizi");
            table.Add("COSTUMENAME_CoconutGreen", "Green Coconut");
            table.Add("COSTUMENAME_CurriedRice", "Körili Pilav");
            table.Add("COSTUMENAME_Daikon", "Turp");
            table.Add("COSTUMENAME_DeepFriedShrimp", "Kızarmış karides");
            table.Add("COSTUMENAME_DrinkBeer", "Bira");
            table.Add("COSTUMENAME_DrinkCola", "Kola");
            table.Add("COSTUMENAME_Gimbap", "Gimbap");
            table.Add("COSTUMENAME_Hotdog", "Sosisli");
            table.Add("COSTUMENAME_MacaroonChoco", "Çikolata acıbadem");
            table.Add("COSTUMENAME_MacaroonStrawberry", "Çilek Kurabiyesi");
            table.Add("COSTUMENAME_MintCottonCandy", "Pamuk helva");
            table.Add("COSTUMENAME_PinkLollipop", "Pembe saplı şeker");
            table.Add("COSTUMENAME_RiceBall", "Pirinç topu");
            table.Add("COSTUMENAME_Pizza", "Pizza");
            table.Add("COSTUMENAME_SoupChicken", "Tavuk çorbası");
            table.Add("COSTUMENAME_SoupEgg", "Yumurta Çorbası");
            table.Add("COSTUMENAME_Takoyaki", "Takoyaki");
            table.Add("COSTUMENAME_SushiEgg", "Yumurta Suşi");
            table.Add("COSTUMENAME_SushiSalmon", "Somon Suşi");
            table.Add("COSTUMENAME_Hoppang", "Ekmek");
            table.Add("COSTUMENAME_Square", "Kutu");
            table.Add("COSTUMENAME_PotionBlue", "Mavi iksir");
            table.Add("COSTUMENAME_PotionRed", "Kırmızı iksir");
            table.Add("COSTUMENAME_SoccerBall", "Futbol topu");
            table.Add("COSTUMENAME_Bomb", "Bomba");
            table.Add("COSTUMENAME_OfficeLady", "Kadın Takımları");
            table.Add("COSTUMENAME_OfficeMan", "Erkekler Suit");
            table.Add("COSTUMENAME_GangBlack", "Casanova");
            table.Add("COSTUMENAME_GangGreen", "Motosikletçi");
            table.Add("COSTUMENAME_GangPink", "Zorba");
            table.Add("COSTUMENAME_Retro", "Piksel");
            table.Add("COSTUMENAME_Clever", "Zeki");
            table.Add("COSTUMENAME_Stone", "Taş");
            table.Add("COSTUMENAME_Girl", "Kız");
            table.Add("COSTUMENAME_Soldier", "Asker");
            table.Add("COSTUMENAME_WhiteBird", "Kuş");
            table.Add("COSTUMENAME_Cactus", "Kaktüs");
            table.Add("COSTUMENAME_Thunderbolt", "Elektrik şoku");
            table.Add("COSTUMENAME_God", "Tanrı");
            table.Add("COSTUMENAME_Angel", "Melek");
            table.Add("COSTUMENAME_Devil", "Şeytan");
            table.Add("COSTUMENAME_KoreanDressWoman", "Gelin");
            table.Add("COSTUMENAME_KoreanDressMan", "Damat");
            table.Add("COSTUMENAME_Bruised", "Çürük");
            table.Add("COSTUMENAME_Millionaire", "Milyoner");
            // "PP" and "AP" are unchanged.
            table.Add("COSTUMENAME_PenPineapple", "PP");
            table.Add("COSTUMENAME_PenApple", "AP");
            table.Add("COSTUMENAME_Mother", "Anne");
            table.Add("COSTUMENAME_Coin", "Madeni para");
            table.Add("COSTUMENAME_CrystalBall", "Kristal top");
            table.Add("COSTUMENAME_Block", "Blok");
            table.Add("COSTUMENAME_BlockForest", "Yeşil Blok");
            table.Add("COSTUMENAME_BlockGolden", "Altın Blok");
            table.Add("COSTUMENAME_ZombieGreen", "Yeşil Zombi");
            table.Add("COSTUMENAME_ZombieRed", "Kırmızı Zombi");
            table.Add("COSTUMENAME_ZombieWhite", "Beyaz Zombi");
            table.Add("COSTUMENAME_MummyBlack", "Siyah Mumya");
            table.Add("COSTUMENAME_MummyRed", "Kırmızı Mumya");
            table.Add("COSTUMENAME_MummyYellow", "Sarı Mumya");
            table.Add("COSTUMENAME_VampireBlack", "Siyah Vampir");
            table.Add("COSTUMENAME_VampireWhite", "Beyaz Vampir");
            table.Add("COSTUMENAME_VampireYellow", "Sarı Vampir");
            table.Add("COSTUMENAME_MaidPink", "Pembe Hizmetçi");
            table.Add("COSTUMENAME_MaidBrown", "Kahverengi Hizmetçi");
            table.Add("COSTUMENAME_MaidBlonde", "Sarışın Hizmetçi");
            table.Add("COSTUMENAME_WitchPink", "Pembe Cadı");
            table.Add("COSTUMENAME_WitchBlack", "Kara Cadı");
            table.Add("COSTUMENAME_WitchGreen", "Yeşil Cadı");
            table.Add("COSTUMENAME_MoonWhite", "Beyaz Ay");
            table.Add("COSTUMENAME_MoonYellow", "Sarı Ay");
            table.Add("COSTUMENAME_GrimReaper", "Azrail");
            table.Add("COSTUMENAME_Skull", "Kafatası");
            table.Add("COSTUMENAME_Ghost", "Hayalet");
            table.Add("COSTUMENAME_Frankenstein", "Frankenstein");
            table.Add("COSTUMENAME_Pumpkin", "Kabaktan Yapılmış Fener");
            // The zodiac block lists the twelve signs in the usual order.
            table.Add("COSTUMENAME_Aries", "Koç");
            table.Add("COSTUMENAME_Taurus", "Boğa");
            table.Add("COSTUMENAME_Gemini", "Ikizler");
            table.Add("COSTUMENAME_Cancer", "Yengeç");
            table.Add("COSTUMENAME_Leo", "Aslan");
            table.Add("COSTUMENAME_Virgo", "Başak");
            table.Add("COSTUMENAME_Libra", "Terazi");
            table.Add("COSTUMENAME_Scorpio", "Akrep");
            table.Add("COSTUMENAME_Sagittarius", "Yay");
            table.Add("COSTUMENAME_Capricorn", "Oğlak");
            table.Add("COSTUMENAME_Aquarius", "Kova");
            table.Add("COSTUMENAME_Pisces", "Balık");
            // The Winter block holds nine entries, one per colour key, in the English key order.
            table.Add("COSTUMENAME_WinterYellow", "Musim dingin kuning");
            table.Add("COSTUMENAME_WinterRed", "Musim dingin merah");
            table.Add("COSTUMENAME_WinterOrange", "Musim dingin orange");
            table.Add("COSTUMENAME_WinterGreen", "Musim dingin hijau");
            table.Add("COSTUMENAME_WinterBlue", "Musim dingin biru");
            table.Add("COSTUMENAME_WinterNavy", "Musim dingin Dark Blue");
            table.Add("COSTUMENAME_WinterViolet", "Musim dingin Purple");
            table.Add("COSTUMENAME_WinterPink", "Musim dingin merah muda");
            table.Add("COSTUMENAME_WinterBlack", "Musim dingin hitam");
            // The Christmas group closes the names.
            table.Add("COSTUMENAME_Santa", "Sinterklas");
            table.Add("COSTUMENAME_Present", "Hediye");
            table.Add("COSTUMENAME_Wine", "Şarap");
            table.Add("COSTUMENAME_WaterMelonJuice", "Karpuz suyu");
            table.Add("COSTUMENAME_VinChaud", "Vin Chaud");
            table.Add("COSTUMENAME_Turkey", "Hindi");
            table.Add("COSTUMENAME_ChristmasBlock", "Noel Bloğu");
            table.Add("COSTUMENAME_SnowBall", "Snowball");
            table.Add("COSTUMENAME_Snowman", "Kardan adam");
            table.Add("COSTUMENAME_Rudolph", "Rudolph");
            table.Add("COSTUMENAME_SantaGiftBag", "Noel Baba Hediye Kutusu");


            // Registers the table with SystemLanguage.Turkish.
            SoldeTro.LanguageDatabase.AddLanguageData(UnityEngine.SystemLanguage.Turkish, table);
        }

        /// <summary>
        /// Supplies the Vietnamese text in the same group order, with descriptor-only costume names
        /// and single spaces for the five unused loading messages.
        /// </summary>
        protected override void LoadVietnamese() {
            // A fresh table; the Vietnamese diacritics in values have no effect on key matching.
            Dictionary<string, string> table = new Dictionary<string, string>();

			// Same "???" placeholder.
			table.Add("COSTUMENAME_Unknown", "???");
            table.Add("TitleLobby_String_00", "Bắt đầu Trò chơi");
			table.Add("TitleLobby_String_01", "Không khả dụng từ bộ máy giải thưởng");

            // The 6-hour wait is literal.
            table.Add("Present_Message", "Quà tặng Miễn phí Sau 6 Giờ");

			// The PLAY labels are the English words.
			table.Add("PLAY_Resurrection", "CONTINUE");
			table.Add("PLAY_GameOver", "GAME OVER");

			table.Add("PRICE_Buy", "MUA NGAY");

			table.Add("RESULT_Success", "THÀNH CÔNG");
			table.Add("RESULT_Fail", "THẤT \u200B\u200BBẠI");

            // The 100-coin cost is literal.
            table.Add("RESULT_PrizeMachineButton", "Thắng một giải thưởng (100 xu)");
            table.Add("RESULT_PrizeMachineTitle", "BỘ MÁY GIẢI THƯỞNG");

            table.Add("RESULT_PresentTitle", "QUÀ TẶNG MIỄN PHÍ");
            table.Add("RESULT_PresentButton", "Nhận một món quà");

			table.Add("RESULT_RewardAdsTitle", "TIVI");
			// The 75-coin reward is literal.
			table.Add("RESULT_RewardAdsButton", "Xem TV (Thưởng 75 Xu)");
			// The 6-minute wait is literal.
			table.Add("RESULT_RewardAdsMessage", "Phần thưởng Tiếp theo Sau 6 phút");

			table.Add("RESULT_ReviewTitle", "NHẬN XÉT");
			table.Add("RESULT_ReviewButton", "Viết nhận xét");

            // Result titles pair a descriptor with "Duffy".
            table.Add("RESULT_TVDuffyTitle", "Tivi Duffy");
            table.Add("RESULT_MechanicDuffyTitle", "Người máy Duffy");
            table.Add("RESULT_GoldDuffyTitle", "Vàng Duffy");

			// Both Facebook keys keep English text in this table.
			table.Add("RESULT_FacebookTitle", "FACEBOOK");
			table.Add("RESULT_FacebookButton", "Like");

            table.Add("RESULT_MountainTitle", "Trái cây sồi Đồi");
            table.Add("RESULT_BirdForestTitle", "RỪNG CHIM");
            table.Add("RESULT_CliffTitle", "Cheo leo");

            table.Add("RESULT_BirdForestButton", "Chơi");

			// Tutorial lines are Vietnamese sentences.
			table.Add("TUTORIAL_Tap", "Nhấn vào màn hình của bạn.");
			table.Add("TUTORIAL_StopBlock", "Nhấn vào màn hình để dừng chặn.");
			table.Add("TUTORIAL_CannotFly", "Duffy không thể bay vì bé chỉ là một chú chim nhỏ.");
			// The Recovery line carries an HP note in parentheses.
			table.Add("TUTORIAL_Recovery", "Hãy giúp Duffy di chuyển. (Khôi phục HP)");
			table.Add("TUTORIAL_Predator", "Hãy bảo vệ Duffy tránh khỏi những kẻ ăn thịt trong khu rừng");


            // The five loading messages are Vietnamese.
            table.Add("LOADINIG_Bird", "Duffy muốn bay.");
			table.Add("LOADINIG_Decay", "Hãy thức tỉnh tiềm năng của bé!");
			table.Add("LOADINIG_Fake", "Hãy cẩn thận.");
			table.Add("LOADINIG_HPRecovery", "Duffy cần bạn giúp.");
			table.Add("LOADINIG_Spin", "Duffy ghét bụi gai.");


            // Gold, Mechanic, Retro and both Gang keys are single spaces, present and non-empty.
            table.Add("LOADINIG_Gold", " ");

            table.Add("LOADINIG_Mechanic", " ");

            table.Add("LOADINIG_Retro", " ");

            table.Add("LOADINIG_GangBlack", " ");
            table.Add("LOADINIG_GangGreen", " ");

            // costume

            // desc
            table.Add("COSTUMEDESC_TV", "No Ads");
            table.Add("COSTUMEDESC_Mechanic", "Bonus Coin");
            table.Add("COSTUMEDESC_Gold", "Bonus Reward");

            // name
            table.Add("COSTUMENAME_Duffy", "Duffy");
            table.Add("COSTUMENAME_TV", "Tivi");
            table.Add("COSTUMENAME_Mechanic", "Người máy");
            table.Add("COSTUMENAME_Gold", "Vàng");
            table.Add("COSTUMENAME_Red", "Đỏ");
            table.Add("COSTUMENAME_Orange", "Trái cam");
            table.Add("COSTUMENAME_Green", "Màu xanh lá");
            table.Add("COSTUMENAME_Blue", "Màu xanh da trời");
            table.Add("COSTUMENAME_Navy", "Xanh đậm");
            table.Add("COSTUMENAME_Violet", "Màu tím");
            table.Add("COSTUMENAME_Pink", "Hồng");
            table.Add("COSTUMENAME_Black", "Đen");
            table.Add("COSTUMENAME_Rainbow", "Cầu vồng");
            table.Add("COSTUMENAME_CakeSkewer", "Bánh Xiên");
            table.Add("COSTUMENAME_CakeStrawberry", "Bánh dâu tây");
            table.Add("COSTUMENAME_CandyOrange", "Orange kẹo");
            table.Add("COSTUMENAME_ChickenFried", "Gà rán");
            table.Add("COSTUMENAME_ChickenSmoked", "Gà hun khói");
            table.Add("COSTUMENAME_CoconutBrown", "Dừa");
            table.Add("COSTUMENAME_CoconutGreen", "Màu xanh lá cây dừa");
            table.Add("COSTUMENAME_CurriedRice", "Cà ri gạo");
            table.Add("COSTUMENAME_Daikon", "Củ cải");
            table.Add("COSTUMENAME_DeepFriedShrimp", "Tôm chiên");
            table.Add("COSTUMENAME_DrinkBeer", "Bia");
            table.Add("COSTUMENAME_DrinkCola", "Cola");
            table.Add("COSTUMENAME_Gimbap", "Gimbap");
            table.Add("COSTUMENAME_Hotdog", "Bánh mì kẹp xúc xích");
            table.Add("COSTUMENAME_MacaroonChoco", "Choco giống như bánh bông lan");
            table.Add("COSTUMENAME_MacaroonStrawberry", "Dâu giống như bánh bông lan");
            table.Add("COSTUMENAME_MintCottonCandy", "Mint Cotton Candy");
            table.Add("COSTUMENAME_PinkLollipop", "Hồng Lollipop");
            table.Add("COSTUMENAME_RiceBall", "Gạo bóng");
            table.Add("COSTUMENAME_Pizza", "Pizza");
            table.Add("COSTUMENAME_SoupChicken", "Súp gà");
            table.Add("COSTUMENAME_SoupEgg", "Trứng Soup");
            table.Add("COSTUMENAME_Takoyaki", "Takoyaki");
            table.Add("COSTUMENAME_SushiEgg", "Trứng Sushi");
            table.Add("COSTUMENAME_SushiSalmon", "Salmon Sushi");
            table.Add("COSTUMENAME_Hoppang", "Bánh mỳ");
            table.Add("COSTUMENAME_Square", "Cái hộp");
            table.Add("COSTUMENAME_PotionBlue", "Blue Potion");
            table.Add("COSTUMENAME_PotionRed", "Red Potion");
            table.Add("COSTUMENAME_SoccerBall", "Bóng đá");
            table.Add("COSTUMENAME_Bomb", "Bom");
            table.Add("COSTUMENAME_OfficeLady", "Quần áo phụ nữ");
            table.Add("COSTUMENAME_OfficeMan", "Quần áo đàn ông");
            table.Add("COSTUMENAME_GangBlack", "Casanova");
            table.Add("COSTUMENAME_GangGreen", "Người đi xe mô tô");
            table.Add("COSTUMENAME_GangPink", "Đầu gấu");
            table.Add("COSTUMENAME_Retro", "Pixel");
            table.Add("COSTUMENAME_Clever", "Tài giỏi");
            table.Add("COSTUMENAME_Stone", "Cục đá");
            table.Add("COSTUMENAME_Girl", "Cô gái");
            table.Add("COSTUMENAME_Soldier", "Lính");
            table.Add("COSTUMENAME_WhiteBird", "Chim");
            table.Add("COSTUMENAME_Cactus", "Cây xương rồng");
            table.Add("COSTUMENAME_Thunderbolt", "Điện giật");
            table.Add("COSTUMENAME_God", "Thần");
            table.Add("COSTUMENAME_Angel", "Thiên thần");
            table.Add("COSTUMENAME_Devil", "Ăc quỷ");
            table.Add("COSTUMENAME_KoreanDressWoman", "Cô dâu");
            table.Add("COSTUMENAME_KoreanDressMan", "Chú rể");
            table.Add("COSTUMENAME_Bruised", "Vết bầm tím");
            table.Add("COSTUMENAME_Millionaire", "Nhà triệu phú");
            // "PP" and "AP" are unchanged.
            table.Add("COSTUMENAME_PenPineapple", "PP");
            table.Add("COSTUMENAME_PenApple", "AP");
            table.Add("COSTUMENAME_Mother", "Mẹ");
            table.Add("COSTUMENAME_Coin", "Đồng tiền");
            table.Add("COSTUMENAME_CrystalBall", "Quả cầu pha lê");
            table.Add("COSTUMENAME_Block", "Khối");
            table.Add("COSTUMENAME_BlockForest", "Khối màu xanh lá cây");
            table.Add("COSTUMENAME_BlockGolden", "Vàng Khối");
            table.Add("COSTUMENAME_ZombieGreen", "Xanh thây ma");
            table.Add("COSTUMENAME_ZombieRed", "Đỏ thây ma");
            table.Add("COSTUMENAME_ZombieWhite", "Trắng thây ma");
            table.Add("COSTUMENAME_MummyBlack", "Đen xác ướp");
            table.Add("COSTUMENAME_MummyRed", "Đỏ xác ướp");
            table.Add("COSTUMENAME_MummyYellow", "Vàng xác ướp");
            table.Add("COSTUMENAME_VampireBlack", "Đen ma cà rồng");
            table.Add("COSTUMENAME_VampireWhite", "Trắng ma cà rồng");
            table.Add("COSTUMENAME_VampireYellow", "Vàng ma cà rồng");
            table.Add("COSTUMENAME_MaidPink", "Đỏ gái giúp việc");
            table.Add("COSTUMENAME_MaidBrown", "Nâu gái giúp việc");
            table.Add("COSTUMENAME_MaidBlonde", "Bạch kim gái giúp việc");
            table.Add("COSTUMENAME_WitchPink", "Hồng bà phù thủy");
            table.Add("COSTUMENAME_WitchBlack", "Đen bà phù thủy");
            table.Add("COSTUMENAME_WitchGreen", "Xanh bà phù thủy");
            table.Add("COSTUMENAME_MoonWhite", "Trắng trăng");
            table.Add("COSTUMENAME_MoonYellow", "Vàng trăng");
            table.Add("COSTUMENAME_GrimReaper", "Grim Reaper");
            table.Add("COSTUMENAME_Skull", "Sọ");
            table.Add("COSTUMENAME_Ghost", "Ma");
            table.Add("COSTUMENAME_Frankenstein", "Frankenstein");
            table.Add("COSTUMENAME_Pumpkin", "Đèn bí ngô");
            // The zodiac block uses the Vietnamese sign names.
            table.Add("COSTUMENAME_Aries", "Bạch Dương");
            table.Add("COSTUMENAME_Taurus", "Kim Ngưu");
            table.Add("COSTUMENAME_Gemini", "Song Tử");
            table.Add("COSTUMENAME_Cancer", "Cự Giải");
            table.Add("COSTUMENAME_Leo", "Sư Tử");
            table.Add("COSTUMENAME_Virgo", "Xử nữ");
            table.Add("COSTUMENAME_Libra", "Thiên bình");
            table.Add("COSTUMENAME_Scorpio", "Thần Nông");
            table.Add("COSTUMENAME_Sagittarius", "Nhân mã");
            table.Add("COSTUMENAME_Capricorn", "Ma Kết");
            table.Add("COSTUMENAME_Aquarius", "Bảo Bình");
            table.Add("COSTUMENAME_Pisces", "Song Ngư ");
            // The Winter names put the season first.
            table.Add("COSTUMENAME_WinterYellow", "Mùa đông vàng");
            table.Add("COSTUMENAME_WinterRed", "Mùa đông đỏ");
            table.Add("COSTUMENAME_WinterOrange", "Mùa đông Trái cam");
            table.Add("COSTUMENAME_WinterGreen", "Mùa đông Màu xanh lá");
            table.Add("COSTUMENAME_WinterBlue", "Mùa đông Màu xanh da trời");
            table.Add("COSTUMENAME_WinterNavy", "Mùa đông Xanh đậm");
            table.Add("COSTUMENAME_WinterViolet", "Mùa đông Màu tím");
            table.Add("COSTUMENAME_WinterPink", "Mùa đông Hồng");
            table.Add("COSTUMENAME_WinterBlack", "Mùa đông Đen");
            // The Christmas group closes the names.
            table.Add("COSTUMENAME_Santa", "Ông già Nô en");
            table.Add("COSTUMENAME_Present", "Quà tặng");
            table.Add("COSTUMENAME_Wine", "Rượu nho");
            table.Add("COSTUMENAME_WaterMelonJuice", "Nước ép dưa hấu");
            table.Add("COSTUMENAME_VinChaud", "Rượu vang nóng");
            table.Add("COSTUMENAME_Turkey", "Gà tây");
            table.Add("COSTUMENAME_ChristmasBlock", "Giáng sinh khối");
            table.Add("COSTUMENAME_SnowBall", "Snowball");
            table.Add("COSTUMENAME_Snowman", "Người tuyết được nắn");
            table.Add("COSTUMENAME_Rudolph", "Rudolph");
            table.Add("COSTUMENAME_SantaGiftBag", "Hộp quà tặng của ông già Noel");


            // Registers the table with SystemLanguage.Vietnamese. This is the last override in the
            // class; a new language needs its own override, its own table and its own
            // SystemLanguage value in the final call, following the same pattern.
            SoldeTro.LanguageDatabase.AddLanguageData(UnityEngine.SystemLanguage.Vietnamese, table);
        }

    }
}
