/*
 * Holds the game's UI and tutorial text as public static strings with English defaults. Awake
 * overwrites them in place with Russian when the device language is Russian. Because the fields
 * are static, the change lasts for the rest of the app session, and nothing here switches back.
 * Label scripts copy a field in their Start. For objects loaded together, Start runs after every
 * Awake, so they pick up the localised value.
 */
using UnityEngine;

public class Words : MonoBehaviour {

    /// <summary>
    /// Nine tutorial texts, indexed 0 to 8. SetRussian replaces them by index, so it relies on this
    /// array keeping exactly these slots. Entry 2 contains %-delimited segments that stay as
    /// literal text in this code.
    /// </summary>
    public static string[] tutorialDescr = new string[] { "Welcome to the Shadow Front! Since now your smartphone has become a powerful weapon for the upcoming struggle. Check how it works – raise your device, check the space around you through its screen and try to locate a ghost somewhere close to you!",
                                                         "So, it’s true – ghosts are around you! And they are not the same. Good ghosts are indicated with blue color, and evil ones with red. Catch one of these wandering souls before they'll disappear!",
                                                         "Your first ghost! It is %Good/Evil% spirit, it’s type is %Ghost _Type%. The Shadow World has been shattered down.  Your own city, as well as entire our world, is filled with the ghosts now. Choose your side. You can help the good spirits and hunt evil ones, or you can take the evil side and pursue the good ghosts. Activate your scanner by tapping on it.",
                                                         "When your scanner is activated, your ghost-detecting abilities become improved. Use it wisely. Now try to detect and catch 5 ghosts!",
                                                         "A ghost of the LEVEL 2 has visited you! But your weapon is only LEVEL 1, so currently you cannot defeat this visitor. It's time to upgrade your arsenal In the shop! Each upgrade of a weapon adds a new level to it.",
                                                         "When you catch ghosts, you get ectoplasm and gold – it is your currency. You will need more powerful weapons and upgrades to deal with them. Buy an upgrade for you blaster – this is quite a wise choice for a hunter. Remember – you can upgrade one weapon many times! Later you can buy another weapon – each has it’s unique abilities.",
                                                         "Your hunt is going well, but it seems that you are out of ammo. Each shot spends some energy, but after then it slowly regenerates. We have a gift for you – as it’s your first time, you can recharge your energy for free.",
                                                         "Currently your scanner cannot recognize spirits of high levels who are visible only as grey dots. Upgrade the scanner  to be able to locate and catch more powerful ghosts! Also, read the pages of our bestiary to learn more about various kinds of ghosts (you’ll find it in menu).",
                                                         "Congratulations, you have successfully upgraded your weapon one more time! Join the war, hunt the ghosts, improve your skills, upgrade your weapons, and someday you'll become a hero."};

    /// <summary>
    /// Has three entries, but SetRussian replaces only indexes 0 and 1. Under Russian, index 2
    /// keeps its English default.
    /// </summary>
    public static string[] blasterNames = new string[]{"Blaster1",
                                                      "Blaster2",
                                                      "Blaster3"};
 
    /// <summary>
    /// Short button captions. Each one is overwritten individually in SetRussian, so a new caption
    /// needs a matching line there to be localised.
    /// </summary>
    public static string ok = "ok";
    public static string upgrade = "Upgrade";
    public static string shop = "Shop";
    public static string dont_show_again = "Don't show again";
    /// <summary>
    /// Read by YouCantCatchText at Start for the blocked-catch message.
    /// </summary>
    public static string you_cant_catch = "You can not catch this ghost until you improve your blaster";
    public static string unknown = "Unknown place";

    /// <summary>
    /// Label text for the player's rank, replaced under Russian like the others.
    /// </summary>
    public static string hunter = "Hunter";

    /// <summary>
    /// Profile screen captions. your_stats and your_name are copied into labels by YourStatsText
    /// and YourName.
    /// </summary>
    public static string profile = "Profile";
    public static string your_stats = "Your stats";
    public static string your_name = "Your name";
    public static string location = "Location";
    public static string ghosts_caught = "Ghosts caught";
    public static string weapons = "Weapons";

    /// <summary>
    /// The field name is kept as spelled. Code elsewhere refers to it by this exact identifier.
    /// </summary>
    public static string culldown = "Culldown";
    public static string max_charges = "Maximum charges";

    /// <summary>
    /// Captions for the upgrade confirmation.
    /// </summary>
    public static string upgrade_cost = "Upgrade cost";
    public static string do_you_want_upgrade = "Do you want upgrade your weapon?";

    /// <summary>
    /// Shop and purchase captions. not_enough_money goes with the not-enough flow triggered by the
    /// buy buttons.
    /// </summary>
    public static string gold_shop = "Gold shop";
    public static string gold_coins = "Gold coins";
    public static string remove_ads = "Remove Ads";
    public static string full_pack = "Full pack";
    public static string not_enough_money = "Not enough money";

	// Use this for initialization
	
    void Awake(){
        // Checked on each Awake. Because the fields are static, a second Words instance just
        // writes the same Russian values again. Any other system language leaves the English
        // defaults untouched.
        if (Application.systemLanguage == SystemLanguage.Russian)
            SetRussian();
    }

    /// <summary>
    /// Overwrites the static fields one by one. Any field not listed here stays in English.
    /// </summary>
    void SetRussian()
    { 
        // Tutorial entries are replaced by index and must line up with the English entries above.
        tutorialDescr[0] = "Добро пожаловать в Мир Теней! Стань охотником за привидениями  – подними телефон, посмотри через него по сторонам и проверь, есть ли призраки вокруг!";
        tutorialDescr[1] = "У всех призраков разные намерения. Сканер обозначает добрых духов синим цветом, а злых – красным. Поймай одно из привидений, пока оно не исчезло.";
        tutorialDescr[2] = "Твоё первое привидение! Это %Добрый/Злой% призрак, его вид – %Вид_привидения%. Мир Теней раскололся, на чьей ты стороне? Помогай добрым духам и лови злых, или же встань на сторону зла и преследуй добрых. Активируй сканер, нажав на него.";
        tutorialDescr[3] = "Когда сканер активирован, твои возможности по обнаружению привидений возрастают. Используй его с умом. Теперь попробуй поймать 5 призраков!";
        tutorialDescr[4] = "Это привидение 2 уровня! Но твоё оружие – только 1 уровня, пока тебе не справиться с ним. Время посетить магазин и улучшить твой арсенал. Любое улучшение оружия повышает его уровень.";
        tutorialDescr[5] = "Чтобы расплачиваться в магазине, тебе нужна эктоплазма и золото, их ты получишь за поимку призраков. Купи одно из улучшений сейчас и не забывай улучшать своё оружие постоянно – в нём твоя сила как охотника! Позже ты можешь купить другой вид оружия – каждое имеет свои особенности.";
        tutorialDescr[6] = "Твоя охота идёт успешно, но у тебя кончились заряды. Энергозаряды тратятся при каждом выстреле, а затем постепенно восстанавливаются сами. Мы приготовили тебе подарок – в первый раз ты можешь восстановить энергию бесплатно.";
        tutorialDescr[7] = "Сейчас твой сканер ещё не может различить привидений высоких уровней, поэтому они имеют вид серых пятен. Улучшай сканер, чтобы обнаруживать и ловить более сильных духов! Чтобы узнать больше о разных видах привидений, загляни в бестиарий (ты найдёшь его в меню).";
        tutorialDescr[8] = "Поздравляем, у тебя получилось самостоятельно улучшить оружие! Вступай в войну, лови призраков, повышай свои навыки, улучшай арсенал и становись героем обоих миров!";

        // Only the first two blaster names are localised, leaving blasterNames[2] as declared.
        blasterNames[0] = "Бластер Охотника";
        blasterNames[1] = "Кулон Ведьмы";

        // The caption assignments mirror the field declarations but not in the same order. Both
        // shop and upgrade are set.
        ok = "ОК";
        shop = "Магазин";
        upgrade = "Улучшить";
        dont_show_again = "Не показывать снова";
        you_cant_catch = "Вы не можете поймать такого призрака этим бластером";
        unknown = "Неизвестно";

        hunter = "Охотник";

        profile = "Профиль";
        your_stats = "Ваша статистика";
        your_name = "Ваше имя";
        location = "Расположение";
        ghosts_caught = "Поймано призраков";
        weapons = "Оружие";

        culldown = "Время заряда";
        max_charges = "Максимум зарядов";

        upgrade_cost = "Стоимость улучшения";
        // The Russian caption need not be a literal rendering of the English field. Only the field
        // name links them.
        do_you_want_upgrade = "Прокачать бластер?";

        gold_shop = "Магазин Золота";
        gold_coins = "Золотых Монет";
        remove_ads = "Убрать рекламу";
        full_pack = "Полный пакет";
        // This is the last field overwritten. Everything from tutorialDescr to here is replaced
        // before any Start reads it.
        not_enough_money = "Недостаточно средств";
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
