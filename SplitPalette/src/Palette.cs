/*
 * Builds the host's tool palette sets for the SPLIT commands and registers the commands that show
 * them. Each builder method creates its PaletteSet only when its static field is still null, fills
 * one BasedControl per tab with labelled buttons, calls Done on it, adds it as a tab and then sets
 * the set's visibility. Every button ends in onButtonClick, which queues a command string to the
 * active drawing's command line. The main set's first fourteen buttons queue the SPLITPALETTE...
 * commands registered at the end of the class, and those commands call the matching builder with
 * true. The static fields hold the sets for the rest of the session, and setPaletStyle gives every
 * set the same sizes.
 */
using HostMgd.ApplicationServices;
using HostMgd.EditorInput;
using HostMgd.Windows;
using System;
using Teigha.Runtime;

namespace SplitPalette
{
    /// <summary>
    /// Everything except the command methods at the end is static, so the palette sets exist once
    /// per loaded assembly and are shared by all documents. The instance command methods hold no
    /// state of their own. They only forward to the static builders, so it makes no difference
    /// which instance the host uses to call them.
    /// </summary>
    public class Palette
    {
        /// <summary>
        /// Being a public const, the value true is copied into any code that reads it when that
        /// code is compiled. A branch on it is therefore settled at compile time, and changing the
        /// value here takes effect only after every reader is rebuilt.
        /// </summary>
        public const bool isTechModulSupport = true;

        /// <summary>
        /// Each of the fifteen PaletteSet fields starts as null and is assigned only inside its own
        /// builder. Nothing in this class sets one back to null, so each set is built at most once
        /// per session. This field belongs to SplitPalette, the only builder that always shows its
        /// set.
        /// </summary>
        static PaletteSet mainPalette = null;
        /// <summary>
        /// Filled by PalettePlan with six tabs: the plan, ground marks, plan angles, pickets and
        /// kilometres, plus-offsets and geodetic marks.
        /// </summary>
        static PaletteSet pltPlan = null;
        /// <summary>
        /// Filled by PaletteProfil with eight tabs. This is the largest set by tab count, tied with
        /// the geology set.
        /// </summary>
        static PaletteSet pltProfil = null;
        /// <summary>
        /// Filled by PalettePlanProf with one tab of view and zoom commands.
        /// </summary>
        static PaletteSet pltPlanProf = null;
        /// <summary>
        /// Filled by PaletteCross with seven tabs, starting with crossings and ending with the
        /// Excel-driven crossing import tab.
        /// </summary>
        static PaletteSet pltCross = null;
        /// <summary>
        /// Filled by PaletteNadzem with a single tab titled like the main set's tab.
        /// </summary>
        static PaletteSet pltNadzem = null;
        /// <summary>
        /// Filled by PaletteTech with five tabs. It is the only set whose active tab a caller can
        /// choose, through the subPalette index.
        /// </summary>
        static PaletteSet pltTech = null;
        /// <summary>
        /// Filled by Palette3D with one tab. This set has no help button.
        /// </summary>
        static PaletteSet plt3D = null;
        /// <summary>
        /// Filled by PaletteForZone with one tab of survey commands.
        /// </summary>
        static PaletteSet pltForZone = null;
        /// <summary>
        /// Filled by PaletteDrawing with five tabs, each built in its own local variable.
        /// </summary>
        static PaletteSet pltDrawing = null;
        /// <summary>
        /// Filled by PaletteInquiry with one tab of three buttons.
        /// </summary>
        static PaletteSet pltInquiry = null;
        /// <summary>
        /// Filled by PaletteGeo with eight tabs. Every help button in it sends the geology help
        /// command.
        /// </summary>
        static PaletteSet pltGeo = null;
        /// <summary>
        /// Filled by PaletteSp with three tabs of compressed-profile commands.
        /// </summary>
        static PaletteSet pltSp = null;
        /// <summary>
        /// Filled by the method named PaletteSet with one tab of four settings commands.
        /// </summary>
        static PaletteSet pltSet = null;
        /// <summary>
        /// Filled by PaletteSetPrj with one tab of two project commands.
        /// </summary>
        static PaletteSet pltSetPrj = null;

        /// <summary>
        /// Runs a host command from a palette button. The text is queued to the active drawing's
        /// command line, so the command runs after this click handler returns, not inside it.
        /// </summary>
        public static void onButtonClick(String cmdName)
        {
            // The command goes to whichever drawing is active at the moment of the click, not to
            // the drawing that was active when the palette was built. Palettes are shared by all
            // open drawings.
            Document doc = Application.DocumentManager.MdiActiveDocument;
            // With every drawing closed there is no command line to send the command to.
            if (doc == null)
                return;
            // The palette is modeless and runs outside any command context, so the document is
            // locked before queuing input to it. The lock is released once the string has been
            // handed over.
            DocumentLock docLock = doc.LockDocument();
            // The trailing newline acts as Enter and ends the command name. Without it the name
            // would stay typed on the command line and not run. The first flag activates the
            // document. The other two keep the host from ending an inactive document's command and
            // from echoing the text.
            doc.SendStringToExecute(cmdName + "\n", true, false, false);
            docLock.Dispose();
        }

        /// <summary>
        /// Applies the same sizing to every palette set. The minimum keeps a docked or shrunk set
        /// at 150 by 100 so its buttons stay reachable. Each set first opens at 300 by 400.
        /// </summary>
        static private void setPaletStyle(PaletteSet palette)
        {
            // MinimumSize is set before Size. The starting size of 300 by 400 is larger than the
            // 150 by 100 minimum in both directions, so it already lies within the limit set here.
            palette.MinimumSize = new System.Drawing.Size(150, 100);
            palette.Size = new System.Drawing.Size(300, 400);
        }

        /// <summary>
        /// Builds the top-level palette on first use and shows it on every call. Unlike the task
        /// palettes, it takes no visibility argument, so this call can only show it, never hide it.
        /// </summary>
        public static void SplitPalette()
        {
            // Every palette set is built once per session and kept in a static field. Later calls
            // skip the build and only change visibility, so edits to the button lists show up only
            // after the plugin is loaded again.
            if (mainPalette == null)
            {
                // The constructor's string becomes the set's caption. Every builder passes a fixed
                // title, so two sets can share a caption only if two literals are equal, as the
                // plan set and its first tab do elsewhere.
                mainPalette = new PaletteSet("СПЛИТ");
                // Sizing comes right after construction and before any tab is added. Every builder
                // in this class repeats the same order: construct, style, fill the tabs, then set
                // visibility.
                setPaletStyle(mainPalette);
                // One BasedControl holds the buttons of one tab. Add takes a label, an image
                // resource and a click delegate. Every lambda below ignores both of its arguments,
                // s and e, and passes only a fixed command string, so a button always sends the
                // same text.
                BasedControl palette = new();
                // These buttons send the SPLITPALETTE... command names registered at the bottom of
                // this class. Each string must match a CommandMethod name exactly, or the button
                // opens nothing.
                palette.Add("План (палитра инструментов)", Properties.Resources.CRPLAN, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("SPLITPALETTEPLAN")));
                // Each palette-opening button reuses the icon of the first button on the palette
                // it opens. This one shows GTPGRUNTADD, which is also the first button of the
                // profile set's first tab.
                palette.Add("Профиль (палитра инструментов)", Properties.Resources.GTPGRUNTADD, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("SPLITPALETTEPROFIL")));
                // Opens the plan-profile set. GTPZOOMPLANW is also the icon and command of that
                // set's first button.
                palette.Add("План-Профиль (палитра инструментов)", Properties.Resources.GTPZOOMPLANW, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("SPLITPALETTEPLANPROFIL")));
                palette.Add("Переходы (палитра инструментов)", Properties.Resources.CrossRoad, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("SPLITPALETTECROSSING")));
                // The SPLITPALETTENADZEM command builds and shows the above-ground set. Its icon,
                // GTPNDZPIERSTAT, matches that set's first button.
                palette.Add("Надземная прокладка (палитра инструментов)", Properties.Resources.GTPNDZPIERSTAT, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("SPLITPALETTENADZEM")));
                // This button opens the process-piping set through SPLITPALETTETECH, which always
                // passes tab index 0. A user who had switched to another tab of that set is moved
                // back to the first one.
                palette.Add("Технологический трубопровод (палитра инструментов)", Properties.Resources.GTPTECHTUBECOORD, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("SPLITPALETTETECH")));
                palette.Add("3D (палитра инструментов)", Properties.Resources.GTP3DSHOW, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("SPLITPALETTE3D")));
                // Opens the surveys set. The icon matches its first button, GTPFORZONA1.
                palette.Add("Съёмки (палитра инструментов)", Properties.Resources.GTPFORZONA1, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("SPLITPALETTEFORZONE")));
                palette.Add("Чертежи (палитра инструментов)", Properties.Resources.GTPDRAWING, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("SPLITPALETTEDRAWING")));
                // Opens the calculations set, whose first button shares the S_STRENGTH icon.
                palette.Add("Расчеты (палитра инструментов)", Properties.Resources.S_STRENGTH, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("SPLITPALETTEINQUIRY")));
                palette.Add("Геология (палитра инструментов)", Properties.Resources.DRAWHOLE, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("SPLITPALETTEGEOLOGY")));
                // The name SPLITPALETTECOMPRESS_PROFIL contains an underscore, unlike the other
                // palette commands. It must match the CommandMethod string letter for letter. The
                // icon resource _1 is also the first button of the compressed-profile set.
                palette.Add("Сжатый профиль (палитра инструментов)", Properties.Resources._1, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("SPLITPALETTECOMPRESS_PROFIL")));
                // Opens the general settings set. S_SET is the icon most settings buttons in this
                // class also use.
                palette.Add("Настройка (палитра инструментов)", Properties.Resources.S_SET, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("SPLITPALETTESET")));
                // Opens the project settings set. GTPPROJSET is also the icon of the project
                // settings buttons on the trench, NNB, signs and process-piping tabs.
                palette.Add("Настройка проекта (палитра инструментов)", Properties.Resources.GTPPROJSET, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("SPLITPALETTESETPRJ")));
                // From here on, the main palette calls working commands directly instead of
                // opening another palette.
                palette.Add("Изменить масштаб", Properties.Resources.GTPZOOMSCALE, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPZOOMSCALE")));
                // The GTPUPDATE icon appears on three buttons: this one, the trench update and the
                // supports update. Each sends a different command.
                palette.Add("Обновить объекты СПЛИТ", Properties.Resources.GTPUPDATE, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPUPDATE")));
                // PLANPROFFROMEXCEL has no GTP prefix and is sent exactly as written.
                palette.Add("Создать план и профиль по файлу Excel", Properties.Resources.GTPEXCELTRACE, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("PLANPROFFROMEXCEL")));
                // DIVIDEPLANPROF is another command without the GTP prefix. It appears only on
                // this main palette.
                palette.Add("Разбивка плана и профиля земли на участки", Properties.Resources.divideplanprof, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("DIVIDEPLANPROF")));
                // GTPEDIT is the general editing command. The same string is sent from the
                // profile, NNB, crossings, shelf, water crossings, ballast, signs, above-ground,
                // surveys and drawings tabs.
                palette.Add("Редактирование", Properties.Resources.S_EDIT, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPEDIT")));
                // A leading apostrophe asks the host to run the help command transparently, so it
                // can open while another command is still waiting for input.
                palette.Add("Справка", Properties.Resources.S_help, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("'MNPHELP")));
                // Each BasedControl gets Done() after its last button and before it goes into a
                // palette set. Every palette in this file keeps that order.
                palette.Done();
                // The tab name is the only label shown when a set holds a single tab.
                mainPalette.Add("Главная", palette);
            }
            // Runs on every call, including the first one right after the build. Nothing in this
            // class sets the main set's Visible to false.
            mainPalette.Visible = true;
        }

        /// <summary>
        /// Builds the plan palette on first use, then shows or hides it according to visible. The
        /// tabs appear in the order they are added below.
        /// </summary>
        public static void PalettePlan(bool visible)
        {
            // Only this null check guards the build. Once the field holds a set, the whole block
            // is skipped, even when visible is false, so hiding never rebuilds and never discards
            // the tabs.
            if (pltPlan == null)
            {
                // The set and its first tab are both titled "План".
                pltPlan = new PaletteSet("План");
                setPaletStyle(pltPlan);
                // The local palette is reused for all six tabs. Each later "palette = new()" makes
                // a fresh control. The one already passed to pltPlan.Add stays with that tab, so
                // reusing the variable does not change a tab that was already added.
                BasedControl palette = new();
                // The button label and the command string are independent. The label can be
                // reworded freely, but the string must stay a command the host knows.
                palette.Add("Создание плана трубопровода по точкам", Properties.Resources.CRPLAN, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("CRPLAN")));
                // The by-polyline and by-points plan commands are repeated on the process-piping
                // route tab.
                palette.Add("Создание плана трубопровода по полилинии", Properties.Resources.CRPLANFROMPL, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("CRPLANFROMPL")));
                // This button and the next form a pair of commands that read and write the route
                // geometry file named in the labels.
                palette.Add("Создание плана трубопровода по файлу геометрии трассы (.PMT)", Properties.Resources.CRPLANFROMPMT, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("CRPLANFROMPMT")));
                palette.Add("Создание файла геометрии трассы (.PMT) по плану трубопровода", Properties.Resources.PMTFROMPLAN, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("PMTFROMPLAN")));
                // The insert and delete angle buttons send INSVERT and DELVERT. The pipe-profile
                // tab has its own pair, GTPTUBEVERADD and GTPTUBEVERDEL, under the same labels.
                palette.Add("Вставка угла", Properties.Resources.INSVERT, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("INSVERT")));
                palette.Add("Удаление угла", Properties.Resources.DELVERT, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("DELVERT")));
                palette.Add("Изменение радиуса угла", Properties.Resources.CHRAD, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("CHRAD")));
                palette.Add("Изменение трассы плана трубопровода", Properties.Resources.CHANGEPLAN, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("CHANGEPLAN")));
                palette.Add("Создание полилинии по плану трубопровода", Properties.Resources.GETTRACELINE, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GETTRACELINE")));
                // The icon resource is lower-case while the command is upper-case. The two names
                // are independent.
                palette.Add("Удлинение/укорочение плана трубопровода", Properties.Resources.extendtrimplan, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("EXTENDTRIMPLAN")));
                palette.Add("Редактирование указателей километров", Properties.Resources.EDITDM, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("EDITDM")));
                palette.Add("Обозначение точки вне трубопровода", Properties.Resources.GTPPOINTOUT, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPPOINTOUT")));
                // Marking parallel routes (GTPPRLMARK) and taking the section (GTPPRLDRAW) are
                // separate commands placed next to each other.
                palette.Add("Указание параллельных трасс", Properties.Resources.GTPPRLMARK, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPPRLMARK")));
                palette.Add("Получение сечения", Properties.Resources.GTPPRLDRAW, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPPRLDRAW")));
                // The command string begins with a digit. The icon resource _3Dto2Dpoly starts
                // with an underscore because a generated C# resource property cannot begin with a
                // digit.
                palette.Add("Преобразование 3D-полилинии в 2D-полилинию", Properties.Resources._3Dto2Dpoly, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("3DTO2DPOLY")));
                // SETPLAN uses the common S_SET icon, but its label names plan attributes rather
                // than general settings.
                palette.Add("Установка атрибутов плана трубопровода", Properties.Resources.S_SET, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("SETPLAN")));
                // The leading apostrophe is part of the command text, so onButtonClick queues
                // "'MNPHELP" followed by a newline.
                palette.Add("Справка", Properties.Resources.S_help, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("'MNPHELP")));
                // Done closes the first tab's button list before it goes into the set. The same
                // Add, Done, set-Add order is repeated for each of the five tabs that follow.
                palette.Done();
                // The set's Add takes the tab title first and the control second. Tabs appear in
                // the order of these Add calls.
                pltPlan.Add("План", palette);

                //------------------- плановые отметки ------------------------

                palette = new();
                // The ground-mark tab starts here with a fresh control. Its five buttons send the
                // RETRACE-prefixed commands.
                palette.Add("Вставка отметки уровня земли", Properties.Resources.RETRACEOTM, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("RETRACEOTM")));
                palette.Add("Редактирование отметки уровня земли", Properties.Resources.RETRACEEDITOTM, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("RETRACEEDITOTM")));
                palette.Add("Создание отметок уровня земли в точках пересечения с горизонталями", Properties.Resources.RETRACEOTMHORIZ, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("RETRACEOTMHORIZ")));
                palette.Add("Создание отметки уровня земли по существующей точке", Properties.Resources.RETRACEOTMPOINT, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("RETRACEOTMPOINT")));
                // This is the only button in this tab that removes every mark at once. The command
                // string, RETRACEDELALLOTM, keeps the RETRACE prefix.
                palette.Add("Удаление всех отметок уровня земли", Properties.Resources.retracedelallotm, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("RETRACEDELALLOTM")));
                palette.Done();

                // Added second, so it is index 1 in this set.
                pltPlan.Add("Плановые отметки", palette);

                //------------------- плановые углы ------------------------

                palette = new();
                // The single-angle and group-angle editors are separate commands, EDITUGOL and
                // EDITUGOLGROUP.
                palette.Add("Редактирование обозначений углов плана трубопровода", Properties.Resources.EDITUGOL, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("EDITUGOL")));
                palette.Add("Редактирование обозначений группы углов", Properties.Resources.EDITUGOLGROUP, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("EDITUGOLGROUP")));
                palette.Done();

                // This tab holds only two buttons and no help button. Only the first tab of this
                // set has one.
                pltPlan.Add("Редактирование плановых углов", palette);


                //------------------- пикеты и километры ------------------------

                palette = new();
                // The pickets tab holds seventeen buttons, the most of any tab in this set.
                palette.Add("Перемещение неправильного пикета", Properties.Resources.MOVEPK, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("MOVEPK")));
                palette.Add("Слияние смежных пикетов", Properties.Resources.MERGEPK, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("MERGEPK")));
                palette.Add("Разбивка пикета", Properties.Resources.DIVIDEPK, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("DIVIDEPK")));
                palette.Add("Изменение длины пикета", Properties.Resources.CHLENPK, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("CHLENPK")));
                palette.Add("Изменить расположение пикетов", Properties.Resources.CLIPPK, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("CLIPPK")));
                palette.Add("Переворот текста обозначений пикетов", Properties.Resources.CLIPTXTPK, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("CLIPTXTPK")));
                palette.Add("Переворот текста длины неправильных пикетов", Properties.Resources.CLIPTXTRUBPK, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("CLIPTXTRUBPK")));
                // Several commands here come in single and range pairs: NORMPK with NORMRANGEPK,
                // and RENAMEPK with RENAMERANGEPK. The labels separate them as one picket and a
                // group of pickets.
                palette.Add("Нормализация пикетов", Properties.Resources.NORMPK, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("NORMPK")));
                palette.Add("Нормализация группы пикетов", Properties.Resources.NORMRANGEPK, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("NORMRANGEPK")));
                palette.Add("Перенумерация пикетов", Properties.Resources.RENAMEPK, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("RENAMEPK")));
                palette.Add("Перенумерация группы пикетов", Properties.Resources.RENAMERANGEPK, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("RENAMERANGEPK")));
                // INVNUMDIRPK flips the numbering direction. The plus-offset tab has a parallel
                // INVPLUSDIRPK.
                palette.Add("Изменение направления нумерации пикетов", Properties.Resources.INVNUMDIRPK, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("INVNUMDIRPK")));
                palette.Add("Редактирование начального пикета", Properties.Resources.EDITSTARTPICKET, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("EDITSTARTPICKET")));
                palette.Add("Включение/отключение ручек на пикетах", Properties.Resources.EDITPK, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("EDITPK")));
                // NORMKM and EDITKM work on kilometre marks and sit in the same tab as the picket
                // commands.
                palette.Add("Нормализация километража", Properties.Resources.NORMKM, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("NORMKM")));
                palette.Add("Редактирование километрового знака", Properties.Resources.EDITKM, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("EDITKM")));
                palette.Add("Отрисовка засечек пикетажа", Properties.Resources.GTPPIKETZASECHKI, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPPIKETZASECHKI")));
                palette.Done();

                // Added fourth, so it is index 3 in this set.
                pltPlan.Add("Пикеты, километры", palette);

                //------------------- плюсовка ------------------------

                palette = new();
                // GETPLUS and INVPLUSDIRPK are the only two plus-offset buttons.
                palette.Add("Определение плюсовки", Properties.Resources.GETPLUS, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GETPLUS")));
                palette.Add("Изменение плюсовки пикетов", Properties.Resources.INVPLUSDIRPK, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("INVPLUSDIRPK")));
                palette.Done();

                pltPlan.Add("Плюсовка", palette);

                //------------------- геодезические знаки ------------------------

                palette = new();
                // The geodetic mark tab mixes creation, leader placement, renumbering and Excel
                // import. Each sends a GTP-prefixed command.
                palette.Add("Геодезический знак", Properties.Resources.GTPTOPOGRAFY, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTOPOGRAFY")));
                palette.Add("Простановка/удаление выносок на геодезических знаках", Properties.Resources.GTPVYNONTPGRF, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPVYNONTPGRF")));
                // Creates marks on the plan angles. It works together with the angle commands in
                // the plan tab, but it is a separate command.
                palette.Add("Создать геодезические знаки на плановых углах", Properties.Resources.GTPTOPOGRAFYONANGLE, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTOPOGRAFYONANGLE")));
                // The command string differs from the icon name here. The icon comes from a
                // resource, and the command is GTPCREXCELTOPMARK.
                palette.Add("Создать геодезические знаки по Excel-файлу", Properties.Resources.EXCELTOPMARK, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPCREXCELTOPMARK")));
                // The last button of the last tab. This tab has no help button.
                palette.Add("Перенумерация геодезических знаков", Properties.Resources.GTPTOPOGRAFYRENUMB, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTOPOGRAFYRENUMB")));
                palette.Done();

                // The sixth and last tab. Its title matches the label of its first button.
                pltPlan.Add("Геодезический знак", palette);
            }
            // Runs whether or not the block above built the set. For example, a first call
            // PalettePlan(false) builds all six tabs and leaves the set hidden. A later
            // PalettePlan(true) skips the build and only shows the set.
            pltPlan.Visible = visible;
        }


        /// <summary>
        /// Builds the profile palette on first use, then applies visible on every call.
        /// </summary>
        public static void PaletteProfil(bool visible)
        {
            // The same lazy-build pattern as the plan set, over eight tabs.
            if (pltProfil == null)
            {
                pltProfil = new PaletteSet("Профиль");
                setPaletStyle(pltProfil);
                // This first tab is mixed: profile creation, display toggles, pipe parameters and
                // the general edit and settings commands.
                BasedControl palette = new();
                // The first tab repeats the most used ground-profile commands so they are
                // reachable without switching tabs. The same commands appear again on the ground
                // tab below.
                palette.Add("Создание профиля поверхности земли", Properties.Resources.GTPGRUNTADD, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPGRUNTADD")));
                palette.Add("Создание профиля поверхности земли по полилинии", Properties.Resources.GTPGRUNTCPY, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPGRUNTCPY")));
                // CRIPROF has no GTP prefix and builds the ground profile from the source named in
                // the label.
                palette.Add("Создание профиля поверхности земли по ЦМР или файлу", Properties.Resources.CRIPROF, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("CRIPROF")));
                palette.Add("Согласовать длину профиля поверхности земли с длиной плана", Properties.Resources.GTPGRUNTLENGTH, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPGRUNTLENGTH")));
                // The icon resource gtpPlanZona is mixed-case, while the command GTPPLANZONA is
                // upper-case.
                palette.Add("Показать/скрыть на профиле зоны переходов и углов в плане", Properties.Resources.gtpPlanZona, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPPLANZONA")));
                palette.Add("Показать/скрыть границы съёмок на профиле", Properties.Resources.GTPFORZONEONPROFIL, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPFORZONEONPROFIL")));
                palette.Add("Параметры трубопровода", Properties.Resources.GTPTUBEPROP, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTUBEPROP")));
                // A show/hide toggle for the pipe profile crossing the LMZ line, as the label
                // says.
                palette.Add("Показать/скрыть выход ТП за ЛМЗ", Properties.Resources.GTPLMZSHOERR, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPLMZSHOERR")));
                // GTPEDIT is a general editing command shared by many palettes. The ground, pipe
                // and trench tabs send their own editing commands instead.
                palette.Add("Редактирование", Properties.Resources.S_EDIT, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPEDIT")));
                // GTPSET is also the first button of the general settings set, so both places open
                // the same command.
                palette.Add("Настройка", Properties.Resources.S_SET, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPSET")));
                // The profile set sends the general MNPHELP, as the plan set does.
                palette.Add("Справка", Properties.Resources.S_help, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("'MNPHELP")));
                palette.Done();
                // The set title and this first tab title are both "Профиль".
                pltProfil.Add("Профиль", palette);
                //------------------- земля -----------------------------------------

                palette = new();
                // The first four buttons repeat 234 to 237 with the same labels, icons and
                // commands. A change to one copy has to be made in both places.
                palette.Add("Создание профиля поверхности земли", Properties.Resources.GTPGRUNTADD, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPGRUNTADD")));
                palette.Add("Создание профиля поверхности земли по полилинии", Properties.Resources.GTPGRUNTCPY, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPGRUNTCPY")));
                palette.Add("Создание профиля поверхности земли по ЦМР или файлу", Properties.Resources.CRIPROF, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("CRIPROF")));
                palette.Add("Согласовать длину профиля поверхности земли с длиной плана", Properties.Resources.GTPGRUNTLENGTH, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPGRUNTLENGTH")));
                // GTPGRUNTSEGSUBST and REPPROFSECTION, a few lines down, are two separate
                // section-replacement commands with different labels.
                palette.Add("Замена участка профиля поверхности земли", Properties.Resources.GTPGRUNTSEGSUBST, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPGRUNTSEGSUBST")));
                // Searches for and removes doubled vertices, according to the label.
                palette.Add("Поиск и удаление сдвоенных вершин", Properties.Resources.GTPGRUNTDBLCHECK, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPGRUNTDBLCHECK")));
                palette.Add("Вставка отметки", Properties.Resources.GTPGRUNTVERADD, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPGRUNTVERADD")));
                palette.Add("Удаление отметки", Properties.Resources.GTPGRUNTVERDEL, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPGRUNTVERDEL")));
                palette.Add("Замена участка профиля поверхности земли на уточненный участок", Properties.Resources.REPPROFSECTION, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("REPPROFSECTION")));
                palette.Add("Сглаживание профиля поверхности земли", Properties.Resources.OPTIMIZEPROFILE, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("OPTIMIZEPROFILE")));
                // PROFTOEXCEL has no GTP prefix.
                palette.Add("Сохранить профиль в файле Excel", Properties.Resources.PROFTOEXCEL, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("PROFTOEXCEL")));
                // Same label and S_EDIT icon as the general edit button, but it sends
                // GTPGRUNTEDIT.
                palette.Add("Редактирование", Properties.Resources.S_EDIT, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPGRUNTEDIT")));
                // Same label and S_SET icon as the general settings button, but it sends
                // GTPGRUNTSET.
                palette.Add("Настройка", Properties.Resources.S_SET, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPGRUNTSET")));
                palette.Add("Справка", Properties.Resources.S_help, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("'MNPHELP")));
                palette.Done();
                // Added second, so it is index 1 in this set.
                pltProfil.Add("Профиль поверхности земли", palette);

                //------------------- лмз -----------------------------------------

                palette = new();
                // The LMZ tab sends GTPLMZ-prefixed commands, except the offset button below.
                palette.Add("Создание ЛМЗ", Properties.Resources.GTPLMZADD, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPLMZADD")));
                // The icon is S_OFFS, while the command sent is GTPOFFS.
                palette.Add("Разномасштабная эквидистанта", Properties.Resources.S_OFFS, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPOFFS")));
                palette.Add("Вставка вершин ЛМЗ", Properties.Resources.GTPLMZVERADD, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPLMZVERADD")));
                palette.Add("Удаление вершин ЛМЗ", Properties.Resources.GTPLMZVERDEL, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPLMZVERDEL")));
                // This settings button sends GTPLMZSET, distinct from GTPSET and GTPGRUNTSET.
                palette.Add("Настройка", Properties.Resources.S_SET, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPLMZSET")));
                palette.Add("Справка", Properties.Resources.S_help, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("'MNPHELP")));
                palette.Done();

                // Added third, so it is index 2 in this set.
                pltProfil.Add("ЛМЗ", palette);

                //------------------- ТП -----------------------------------------

                palette = new();
                // Pipe-profile tab. Its editing and settings buttons send GTPTUBEEDIT and
                // GTPTUBESET, not the shared GTPEDIT and GTPSET.
                palette.Add("Создание профиля трубопровода", Properties.Resources.S_ADD, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPADDPIPE")));
                // The S_from icon is also used by the reconstruction tab's GTPRECPIPEFROMPOLY
                // button. The commands differ.
                palette.Add("Создание профиля трубопровода по полилинии", Properties.Resources.S_from, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPPIPEFROMPL")));
                // CRTPFROMZMT has no GTP prefix, although it is on the pipe-profile tab.
                palette.Add("Создание полилинии по файлу глубины заложения (.ZMT)", Properties.Resources.CRTPFROMZMT, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("CRTPFROMZMT")));
                palette.Add("Согласовать длину профиля трубопровода с длиной плана", Properties.Resources.GTPTUBELENGTH, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTUBELENGTH")));
                palette.Add("Согласовать углы профиля трубопровода с плановыми углами", Properties.Resources.GTPTUBEANGLES, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTUBEANGLES")));
                palette.Add("Выравнять углы профиля трубопровода по профилю поверхности земли или по пикетам", Properties.Resources.GTPTUBEALIGN, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTUBEALIGN")));
                // Same labels as INSVERT and DELVERT on the plan tab, but these send the
                // pipe-profile vertex commands.
                palette.Add("Вставка угла", Properties.Resources.GTPTUBEVERADD, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTUBEVERADD")));
                palette.Add("Удаление угла", Properties.Resources.GTPTUBEVERDEL, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTUBEVERDEL")));
                palette.Add("Разбивка угла по отводам", Properties.Resources.GTPTUBEANGEXPLODE, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTUBEANGEXPLODE")));
                palette.Add("Слить углы", Properties.Resources.GTPTUBEANGJOIN, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTUBEANGJOIN")));
                // GTPTUBEJOIN is also sent from the process-piping set's first tab.
                palette.Add("Соединить", Properties.Resources.GTPTUBEJOIN, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTUBEJOIN")));
                palette.Add("Г-образная вставка", Properties.Resources.GTPTUBEINSERTG, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTUBEINSERTG")));
                palette.Add("Z-образная вставка", Properties.Resources.GTPTUBEINSERTZ, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTUBEINSERTZ")));
                palette.Add("Скрыть/показать задний план под трубопроводом", Properties.Resources.GTPTUBEWIPEOUT, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTUBEWIPEOUT")));
                // The command GTPADDPIPEGEO differs from GTPADDPIPE above only by its GEO suffix.
                palette.Add("Показать профиль трубопровода в геологическом масштабе", Properties.Resources.S_ADDGEO, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPADDPIPEGEO")));
                // The GTPTUBETABLEEDIT icon is reused for the table editors of shelves, ballast,
                // signs, process routes and linear objects. Each of those sends its own command.
                palette.Add("Табличный редактор профиля трубопровода", Properties.Resources.GTPTUBETABLEEDIT, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTUBETABLEEDIT")));
                // GTPTUBEANGEDIT edits one angle, while GTPTUBEEDIT on the next line is this tab's
                // general edit command.
                palette.Add("Редактирование угла", Properties.Resources.GTPTUBEANGEDIT, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTUBEANGEDIT")));
                palette.Add("Редактирование", Properties.Resources.S_EDIT, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTUBEEDIT")));
                palette.Add("Настройка", Properties.Resources.S_SET, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTUBESET")));
                palette.Add("Справка", Properties.Resources.S_help, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("'MNPHELP")));
                palette.Done();

                // Added fourth, so it is index 3 in this set.
                pltProfil.Add("Профиль трубопровода", palette);

                //------------------- автопок -----------------------------------------

                palette = new();
                // The auto-placement tab sends GTPPIPEOPT-prefixed commands for the optimisation
                // steps, plus GTPPRICE and GTPBRINK.
                palette.Add("Расчет оптимального продольного профиля трубопровода", Properties.Resources.S_optim, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPPIPEOPTIM")));
                palette.Add("Расчет оптимального продольного профиля участка трубопровода", Properties.Resources.S_optimfr, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPPIPEOPTIMFR")));
                palette.Add("Пересчет оптимального продольного профиля участка трубопровода", Properties.Resources.S_optsoft, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPPIPEOPTSOFT")));
                palette.Add("Задать 3-мерный угол с перересчетом прилегающего участка продольного профиля", Properties.Resources.S_optangle, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPPIPEOPTANGLE")));
                // The S_optjoin icon is also used by the NNB tab's GTPNNBOPTJOIN.
                palette.Add("Соединить участки трубопровода с расчетом оптимального продольного профиля", Properties.Resources.S_optjoin, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPPIPEOPTJOIN")));
                palette.Add("Продлить трубопровод с расчетом оптимального продольного профиля", Properties.Resources.S_optextend, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPPIPEOPTEXT")));
                palette.Add("Расчет стоимости трубопровода", Properties.Resources.gtpPrice, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPPRICE")));
                palette.Add("Создание маркера граничных условий", Properties.Resources.gtpBrink, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPBRINK")));
                // GTPOPTSET is the settings for this tab. The reconstruction tab uses
                // GTPOPTSETREC.
                palette.Add("Настройка", Properties.Resources.S_SET, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPOPTSET")));
                palette.Add("Справка", Properties.Resources.S_help, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("'MNPHELP")));
                palette.Done();
                // Added fifth, so it is index 4 in this set.
                pltProfil.Add("Автопрокладка профиля ТП", palette);

                //------------------- траншея -----------------------------------------
                palette = new();
                // The trench tab has eighteen buttons, the most of any tab in this set.
                palette.Add("Траншея на профиле", Properties.Resources.GTPTRNPROF, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTRNPROF")));
                palette.Add("Траншея на плане", Properties.Resources.GTPTRNPLAN, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTRNPLAN")));
                palette.Add("Траншея на плане виртуальная", Properties.Resources.GTPTRNVIRT, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTRNVIRT")));
                palette.Add("Таблица участков траншеи", Properties.Resources.GTPTRNTABLE, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTRNTABLE")));
                // Gtpspec1 is shared with the signs export, the supports list, the process
                // specification editor and the specification insert. Each sends a different
                // command.
                palette.Add("Таблица длин и объёмов траншеи для текущего чертежа", Properties.Resources.Gtpspec1, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTRNTABLEVOL")));
                palette.Add("Таблица сечений траншеи", Properties.Resources.GTPSPECTRNSEC, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTRNTABLESEC")));
                palette.Add("Таблица объёмов траншеи с разбивкой по СГГ", Properties.Resources.GTPSPECIGR, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTRNTABLEIGR")));
                palette.Add("Таблица сечений траншеи и объёмов по ИГЭ", Properties.Resources.GTPTRNTABLESECANDIGR, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTRNTABLESECANDIGR")));
                palette.Add("Таблица участков траншеи и категорий разработки", Properties.Resources.GTPTRNTABLECAT, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTRNTABLECAT")));
                // The GTPTRNSPECCAT icon is reused for similar tables on the shelf, water contour
                // and process route tabs.
                palette.Add("Таблица способов разработки, категорий и глубин траншеи", Properties.Resources.GTPTRNSPECCAT, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTRNSPECCAT")));
                palette.Add("Показать сечение траншеи", Properties.Resources.GTPTRNDYN, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTRNDYN")));
                palette.Add("Сечение траншеи", Properties.Resources.GTPTRNSECT, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTRNSECT")));
                // Uses the common GTPUPDATE icon, but the command is GTPTRNUPD.
                palette.Add("Обновить траншею", Properties.Resources.GTPUPDATE, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTRNUPD")));
                // Unlike the other edit buttons in this class, it uses its own GTPTRNEDIT icon
                // instead of S_EDIT.
                palette.Add("Редактирование", Properties.Resources.GTPTRNEDIT, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTRNEDIT")));
                palette.Add("Настройка", Properties.Resources.S_SET, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTRNSET")));
                // GTPTRNPROJSET and GTPTRNRAZRSET are two separate project settings commands for
                // the trench.
                palette.Add("Настройка проекта", Properties.Resources.GTPPROJSET, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTRNPROJSET")));
                palette.Add("Настройка проекта (разработка грунтов)", Properties.Resources.GTPTRNRAZRSET, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTRNRAZRSET")));
                palette.Add("Справка", Properties.Resources.S_help, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("'MNPHELP")));
                palette.Done();

                // Added sixth, so it is index 5 in this set.
                pltProfil.Add("Траншея", palette);

                //------------------- реконструкция -----------------------------------------

                palette = new();
                // The reconstruction tab sends GTPREC-prefixed commands, including the LMZ variant
                // noted below.
                palette.Add("Построение полилинии профиля ТП по отметкам глубин", Properties.Resources.GTPRECDEEPTOPOLY, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPRECDEEPTOPOLY")));
                palette.Add("Построение полилинии профиля ТП по файлу Excel", Properties.Resources.GTPRECEXCELTOPOLY, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPRECEXCELTOPOLY")));
                palette.Add("Построение профиля ТП по полилинии", Properties.Resources.S_from, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPRECPIPEFROMPOLY")));
                palette.Add("Расчёт продольного профиля ТП, наиболее приближённого к полилинии", Properties.Resources.GTPRECOPTIM, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPRECOPTIM")));
                // Uses the LMZ creation icon but sends the reconstruction variant of the command,
                // GTPRECLMZ.
                palette.Add("Создание ЛМЗ по профилю ТП", Properties.Resources.GTPLMZADD, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPRECLMZ")));
                palette.Add("Редактирование профиля ТП с сохранением длины", Properties.Resources.GTPRECEDITCONSTLEN, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPRECEDITCONSTLEN")));
                palette.Add("Увеличить радиусы до стандартных с сохранением длины", Properties.Resources.GTPRECCORRECTCONSTLEN, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPRECCORRECTCONSTLEN")));
                // GTPOPTSETREC pairs with GTPOPTSET on the auto-placement tab.
                palette.Add("Настройка", Properties.Resources.S_SET, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPOPTSETREC")));
                palette.Add("Справка", Properties.Resources.S_help, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("'MNPHELP")));
                palette.Done();
                // Added seventh, so it is index 6 in this set.
                pltProfil.Add("Реконструкция", palette);

                //------------------- нбб -----------------------------------------

                palette = new();
                // The NNB tab sends GTPNNB-prefixed commands, plus the shared GTPEDIT.
                palette.Add("Определение точек входа-выхода ННБ", Properties.Resources.GTPNNBENTRYTICK, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPNNBENTRYTICK")));
                // The CrossWaterLMZ icon is also on the water crossings tab's gtpwlcr. The
                // commands differ.
                palette.Add("Создание объекта линия ЛМЗ для перехода ННБ", Properties.Resources.CrossWaterLMZ, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPNNBLMZ")));
                palette.Add("Создание профиля ННБ", Properties.Resources.GTPNNBADD, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPNNBADD")));
                palette.Add("Создание профиля ННБ по полилинии", Properties.Resources.GTPNNBCPY, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPNNBCPY")));
                palette.Add("Автоматическое создание профиля ННБ", Properties.Resources.GTPNNBAUTO, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPNNBAUTO")));
                palette.Add("Смещение участка профиля ННБ", Properties.Resources.GTPNNBSIDEMOVE, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPNNBSIDEMOVE")));
                palette.Add("Поворот участка профиля ННБ", Properties.Resources.GTPNNBSIDEROT, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPNNBSIDEROT")));
                // One command that either creates or deletes the NNB hole object, according to the
                // label.
                palette.Add("Создание/удаление объекта скважина ННБ", Properties.Resources.GTPNNBHOLE, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPNNBHOLE")));
                palette.Add("Соединение профиля ННБ с основным профилем", Properties.Resources.S_optjoin, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPNNBOPTJOIN")));
                palette.Add("Получение вспомогательной строки с длинами трубы по грунтам", Properties.Resources.GTPNNBLEN, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPNNBLEN")));
                palette.Add("Редактирование", Properties.Resources.S_EDIT, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPEDIT")));
                // The NNB settings button uses the GTPPROJSET icon rather than S_SET.
                palette.Add("Настройка ННБ", Properties.Resources.GTPPROJSET, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPNNBSET")));
                palette.Add("Справка", Properties.Resources.S_help, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("'MNPHELP")));
                palette.Done();
                // The eighth and last tab of the profile set.
                pltProfil.Add("ННБ", palette);
            }
            // Applied on every call after the optional build, as in every other builder.
            pltProfil.Visible = visible;
        }


        /// <summary>
        /// Builds the plan-profile view palette on first use, then applies visible.
        /// </summary>
        public static void PalettePlanProf(bool visible)
        {
            if (pltPlanProf == null)
            {
                // The caption uses a hyphen, as the main palette's button label does.
                pltPlanProf = new PaletteSet("План-Профиль");
                setPaletStyle(pltPlanProf);
                BasedControl palette = new();
                // This command also appears on the main palette with the same icon.
                palette.Add("Создать/удалить окно плана", Properties.Resources.GTPZOOMPLANW, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPZOOMPLANW")));
                palette.Add("Показать пикеты на плане/профиле", Properties.Resources.GTPZOOMPIKET, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPZOOMPIKET")));
                palette.Add("Показать глубину под профилем поверхности земли", Properties.Resources.GTPSHOWDEEP, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPSHOWDEEP")));
                palette.Add("Показать глубину низа трубы", Properties.Resources.GTPSHOWTUBEDEEP, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPSHOWTUBEDEEP")));
                // GTPZOOMSYNCH and the three following GTPZOOM commands work on the plan and
                // profile views together, as the labels say.
                palette.Add("Синхронизировать план и профиль", Properties.Resources.GTPZOOMSYNCH, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPZOOMSYNCH")));
                palette.Add("Показать рамкой план/профиль", Properties.Resources.Gtpzoomw, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPZOOMW")));
                palette.Add("Показать в границах план/профиль", Properties.Resources.GTPZOOME, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPZOOME")));
                palette.Add("Показать предыдущий план/профиль", Properties.Resources.GTPZOOMP, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPZOOMP")));
                // The settings command is GTPSETZOOM, with SET before ZOOM, while the view
                // commands start with GTPZOOM.
                palette.Add("Настройка", Properties.Resources.S_SET, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPSETZOOM")));
                palette.Add("Справка", Properties.Resources.S_help, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("'MNPHELP")));
                palette.Done();
                // A single tab, titled like the set.
                pltPlanProf.Add("План-Профиль", palette);
            }
            // Applied on every call.
            pltPlanProf.Visible = visible;
        }

        /// <summary>
        /// Builds the crossings palette with several tabs on first use, then applies visible.
        /// Several of these commands are lower-case names and are sent exactly as written.
        /// </summary>
        public static void PaletteCross(bool visible)
        {
            if (pltCross == null)
            {
                pltCross = new PaletteSet("Переходы");
                setPaletStyle(pltCross);
                BasedControl palette = new();
                // gtpacr, gtprcr and gtpacr1 are lower-case names and are sent as written.
                // onButtonClick changes nothing but appends a newline.
                palette.Add("Добавить переход через автодорогу", Properties.Resources.CrossRoad, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("gtpacr")));
                palette.Add("Добавить переход через железную дорогу", Properties.Resources.CrossRail, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("gtprcr")));
                palette.Add("Добавить футляр", Properties.Resources.CrossRoad1, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("gtpacr1")));
                // GTPCROSSCASECHECK is upper-case between lower-case neighbours. Both forms pass
                // through the same call.
                palette.Add("Показать/скрыть наложения футляров на углы ТП", Properties.Resources.GTPCROSSCASECHECK, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPCROSSCASECHECK")));
                palette.Add("Добавить пересечение с кабельной трассой", Properties.Resources.CrossCabl, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("gtpccr")));
                palette.Add("Добавить пересечение с трубопроводом", Properties.Resources.CrossPipe, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("gtppcr")));
                // gtppcrn differs from gtppcr above only by its trailing n. The labels tell the
                // underground and above-ground pipe crossings apart.
                palette.Add("Добавить пересечение с трубопроводом надземным", Properties.Resources.CrossPipeN, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("gtppcrn")));
                palette.Add("Добавить пересечение с ЛЭП", Properties.Resources.CrossLEP, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("gtpovcr")));
                palette.Add("Добавить переход через болото", Properties.Resources.CrossBog, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("gtpbcr")));
                palette.Add("Добавить населенный пункт", Properties.Resources.CrossSettlement, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("gtpstmcr")));
                palette.Add("Добавить территориальное деление", Properties.Resources.CrossOpt, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("gtpoptcr")));
                palette.Add("Добавить препятствие", Properties.Resources.CrossSimple, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("gtpsmcr")));
                // gtpdotcr and gtpdotcrprof place ordinate markers. The second one targets only
                // the profile.
                palette.Add("Добавить маркер ординаты на плане и профиле", Properties.Resources.CrossDot, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("gtpdotcr")));
                palette.Add("Добавить маркер ординаты на профиле", Properties.Resources.CrossDotProf, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("gtpdotcrprof")));
                palette.Add("Создать/удалить маркеры точек входа-выхода ТП", Properties.Resources.GTPTRANSFERPTS, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTRANSFERPTS")));
                // The valve and tee buttons send lower-case cr-suffixed commands like the crossing
                // buttons, even though the label is not a crossing.
                palette.Add("Запорная арматура", Properties.Resources.crossValve, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("gtpvalvecr")));
                palette.Add("Тройник на магистрали", Properties.Resources.CrossTBend, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("gtptbendcr")));
                palette.Add("Противопожарные вставки", Properties.Resources.GTPFIREINSERT, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPFIREINSERT")));
                palette.Add("Добавить футеровку", Properties.Resources.GTPINWALL, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPINWALL")));
                // GTPCROSSPLANE and GTPCROSSPROFIL are also sent from three tabs of the
                // process-piping set.
                palette.Add("Показать/скрыть переходы на плане", Properties.Resources.CrossPlane, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPCROSSPLANE")));
                palette.Add("Показать/скрыть переходы на профиле", Properties.Resources.CrossProfil, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPCROSSPROFIL")));
                palette.Add("Показать переходы на ЛМЗ", Properties.Resources.CrossGrunt, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPCROSSGRUNT")));
                palette.Add("Редактирование", Properties.Resources.S_EDIT, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPEDIT")));
                // The crossings settings command GTPCROSSSET is not shared with any other tab.
                palette.Add("Настройка", Properties.Resources.S_SET, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPCROSSSET")));
                palette.Add("Справка", Properties.Resources.S_help, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("'MNPHELP")));
                palette.Done();

                // Added first, so it is index 0 in this set.
                pltCross.Add("Переходы", palette);

                // The shelf tab follows the crossings tab in the same set. Tab order here only
                // sets how the tabs are arranged.
                palette = new();
                // The shelf tab sends GTPPLK-prefixed commands, with two exceptions noted below.
                palette.Add("Создать горизонтали", Properties.Resources.GTPPLKHOR, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPPLKHOR")));
                palette.Add("Удаление разрывов горизонталей", Properties.Resources.GTPPLKHORJOIN, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPPLKHORJOIN")));
                // The icon is GTPPLKTXT, but the command is GTPUPDHORMARK, which has no PLK part.
                palette.Add("Показать/скрыть отметки горизонталей", Properties.Resources.GTPPLKTXT, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPUPDHORMARK")));
                palette.Add("Просмотр уклонов", Properties.Resources.GTPPLKVYN, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPPLKVYN")));
                // The icon name ends in DRAW, but the command is GTPPLKSHOWSEC.
                palette.Add("Отрисовать сечение полки", Properties.Resources.GTPPLKDRAW, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPPLKSHOWSEC")));
                palette.Add("Добавить срезку", Properties.Resources.GTPPLKCUT, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPPLKCUT")));
                palette.Add("Объединить срезки", Properties.Resources.GTPPLKCUTJOIN, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPPLKCUTJOIN")));
                palette.Add("Разделить срезки", Properties.Resources.GTPPLKCUTEXPLODE, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPPLKCUTEXPLODE")));
                palette.Add("Добавить срезку береговую", Properties.Resources.GTPPLKCUTBANK, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPPLKCUTBANK")));
                palette.Add("Добавить полку", Properties.Resources.GTPPLKADD, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPPLKADD")));
                // GTPPLAUTOCREATESHELFS has GTPPL, not GTPPLK, at the start.
                palette.Add("Автоматическое создание полок на косогорном участке", Properties.Resources.GTPPLAUTOCREATESHELFS, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPPLAUTOCREATESHELFS")));
                palette.Add("Разделить полки и срезки по границам съёмок", Properties.Resources.GTPPLKFZEXPL, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPPLKFZEXPL")));
                palette.Add("Пересчет полки по красным отметкам грунта", Properties.Resources.GTPPLKRECALCRED, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPPLKRECALCRED")));
                palette.Add("Показать полку на профиле", Properties.Resources.GTPPLKPROF, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPPLKPROF")));
                palette.Add("Добавить насыпь", Properties.Resources.GTPPLKDOM, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPPLKDOM")));
                palette.Add("Создать/удалить косогорные участки", Properties.Resources.GTPPLKKOSOGOR, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPPLKKOSOGOR")));
                palette.Add("Создать/удалить участки с большим продольным уклоном", Properties.Resources.GTPPLKKOSOGORPROD, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPPLKKOSOGORPROD")));
                // Reuses the trench table icon GTPTRNSPECCAT, but sends GTPPLKSPECCAT.
                palette.Add("Таблица способов разработки и категорий полок, срезок", Properties.Resources.GTPTRNSPECCAT, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPPLKSPECCAT")));
                // Reuses the pipe table-editor icon, but sends GTPPLKTABLEEDITOR.
                palette.Add("Табличный редактор полок, срезок, насыпей", Properties.Resources.GTPTUBETABLEEDIT, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPPLKTABLEEDITOR")));
                palette.Add("Редактирование", Properties.Resources.S_EDIT, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPEDIT")));
                palette.Add("Настройка", Properties.Resources.S_SET, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPPLKSET")));
                palette.Add("Справка", Properties.Resources.S_help, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("'MNPHELP")));
                palette.Done();

                // Added second, so it is index 1 in this set.
                pltCross.Add("Полка", palette);

                // A fresh control for the water crossings tab.
                palette = new();
                // The water-crossing tab and the contour tab both send GTPWTGSET for settings.
                palette.Add("Водный переход - изыскания", Properties.Resources.CrossWater, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("gtpwtcr")));
                // gtpwlcr is the lower-case water crossing LMZ command, different from GTPNNBLMZ
                // on the NNB tab.
                palette.Add("Линия минимального заложения", Properties.Resources.CrossWaterLMZ, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("gtpwlcr")));
                palette.Add("Добавить перемычку противоэрозионную", Properties.Resources.CrossErosin, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("gtpercr")));
                palette.Add("Добавить крепление берегов", Properties.Resources.CrossBankPaving, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("gtpbpcr")));
                palette.Add("Редактирование", Properties.Resources.S_EDIT, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPEDIT")));
                // GTPWTGSET is shared with the contour tab's settings button.
                palette.Add("Настройка", Properties.Resources.S_SET, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPWTGSET")));
                palette.Add("Справка", Properties.Resources.S_help, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("'MNPHELP")));
                palette.Done();

                // Added third, so it is index 2 in this set.
                pltCross.Add("Водные переходы", palette);

                // A fresh control for the water contour tab.
                palette = new();
                // The createmargins icon is also on the geology set's CREATEMARGINS. The commands
                // differ.
                palette.Add("Создание геологического контура", Properties.Resources.createmargins, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPWTGCREATE")));
                palette.Add("Список контуров", Properties.Resources.GTPWTGLIST, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPWTGLIST")));
                palette.Add("Видимость контуров", Properties.Resources.GTPWTGSHOW, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPWTGSHOW")));
                palette.Add("Удаление данных по контурам", Properties.Resources.GTPWTGDEL, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPWTGDEL")));
                // Reuses the GTPTRNSPECCAT icon and sends GTPWTGTABLE.
                palette.Add("Таблица способов разработки, обводнения и категорий", Properties.Resources.GTPTRNSPECCAT, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPWTGTABLE")));
                palette.Add("Настройка", Properties.Resources.S_SET, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPWTGSET")));
                palette.Add("Справка", Properties.Resources.S_help, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("'MNPHELP")));
                palette.Done();

                // Added fourth, so it is index 3 in this set.
                pltCross.Add("Водные переходы - контура", palette);

                // A fresh control for the ballast tab.
                palette = new();
                palette.Add("Добавить балластировку", Properties.Resources.Ballast, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPBALLAST")));
                // GTPBALLASTGRUNT differs from GTPBALLAST by its suffix. The icon resource
                // BALLAST1a is upper-case, unlike Ballast.
                palette.Add("Добавить балластировку грунтом", Properties.Resources.BALLAST1a, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPBALLASTGRUNT")));
                palette.Add("Показать балластировку на профиле", Properties.Resources.BallastProf, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPBALLASTPROF")));
                palette.Add("Табличный редактор балластировки", Properties.Resources.GTPTUBETABLEEDIT, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPBALLASTTABLEEDITOR")));
                palette.Add("Редактирование", Properties.Resources.S_EDIT, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPEDIT")));
                // The ballast settings command is GTPBALLASTSET.
                palette.Add("Настройка", Properties.Resources.S_SET, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPBALLASTSET")));
                palette.Add("Справка", Properties.Resources.S_help, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("'MNPHELP")));
                palette.Done();

                // Added fifth, so it is index 4 in this set.
                pltCross.Add("Балластировка", palette);

                // A fresh control for the identification and warning signs tab.
                palette = new();

                palette.Add("Вставка знака", Properties.Resources.GTPCAUTSIGNADD, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPCAUTSIGNADD")));
                palette.Add("Автоматическая расстановка знаков", Properties.Resources.GTPCAUTSIGNAUTO, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPCAUTSIGNAUTO")));
                // Reuses the pipe table-editor icon and sends GTPCAUTSIGNEDITOR.
                palette.Add("Табличный редактор знаков", Properties.Resources.GTPTUBETABLEEDIT, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPCAUTSIGNEDITOR")));
                palette.Add("Экспорт в таблицу", Properties.Resources.Gtpspec1, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPCAUTSIGNTABLE")));
                // The string is sent exactly as it stands, so it has to match the registered
                // command letter for letter.
                palette.Add("Экспорт в Excel", Properties.Resources.GTPEXCEL, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPCAUTSIGNEXEL")));
                palette.Add("Редактирование", Properties.Resources.S_EDIT, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPEDIT")));
                palette.Add("Настройка", Properties.Resources.S_SET, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPCAUTSIGNSET")));
                // GTPCAUTSIGNPROJSET is the project-level settings, distinct from GTPCAUTSIGNSET
                // on the line above.
                palette.Add("Настройка проекта", Properties.Resources.GTPPROJSET, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPCAUTSIGNPROJSET")));
                palette.Add("Справка", Properties.Resources.S_help, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("'MNPHELP")));
                palette.Done();
                // Added sixth, so it is index 5 in this set.
                pltCross.Add("Знаки опознавательные, предупредительные", palette);

                // A fresh control for the Excel import tab. It has four buttons and no edit,
                // settings or help button.
                palette = new();
                // Each button here sends a GTPCREXCEL command. The plan set's GTPCREXCELTOPMARK
                // uses the same prefix.
                palette.Add("Создать переходы через автодорогу по Excel-файлу", Properties.Resources.CrExcelRoad, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPCREXCELROAD")));
                palette.Add("Создать переходы через железную дорогу по Excel-файлу", Properties.Resources.CrExcelRail, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPCREXCELRAIL")));
                palette.Add("Создать переходы через кабельные трассы и трубопроводы по Excel-файлу", Properties.Resources.CrExcelPipe, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPCREXCELPIPE")));
                palette.Add("Создать пересечения с ЛЭП по Excel-файлу", Properties.Resources.CrExcelLEP, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPCREXCELLEP")));
                palette.Done();

                // The seventh and last tab of the crossings set.
                pltCross.Add("Excel-Переходы", palette);
            }
            // Applied on every call.
            pltCross.Visible = visible;
        }

        /// <summary>
        /// Builds the above-ground routing palette, with a single tab, on first use, then applies
        /// visible.
        /// </summary>
        public static void PaletteNadzem(bool visible)
        {
            if (pltNadzem == null)
            {
                // The caption matches the main palette button label without its suffix.
                pltNadzem = new PaletteSet("Надземная прокладка");
                setPaletStyle(pltNadzem);
                BasedControl palette = new();
                // GTPNDZPIERSTAT is also the icon of the main palette button that opens this set.
                palette.Add("Создание неподвижной опоры", Properties.Resources.GTPNDZPIERSTAT, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPNDZPIERSTAT")));
                palette.Add("Перенумерация неподвижных опор", Properties.Resources.GTPNDZPIERRENUMBER, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPNDZPIERRENUMBER")));
                // The КБ insertion commands from here to the Z-shaped variants all start with
                // GTPNDZCB, and suffixes tell them apart.
                palette.Add("Вставка типового КБ на угол", Properties.Resources.GTPNDZCB, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPNDZCB")));
                palette.Add("Вставка несимметричного КБ на угол", Properties.Resources.GTPNDZCBEX, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPNDZCBEX")));
                palette.Add("Вставка расширенного КБ на угол", Properties.Resources.GTPNDZCBWITHNOONVERT, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPNDZCBWITHNOONVERT")));
                palette.Add("Вставка нескольких типовых КБ", Properties.Resources.GTPNDZCBS, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPNDZCBS")));
                palette.Add("Вставка нескольких типовых КБ с автоподбором параметров", Properties.Resources.GTPNDZCBSA, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPNDZCBSA")));
                palette.Add("Вставка группы КБ от НО до угла", Properties.Resources.GTPNDZCBSNOUGOL, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPNDZCBSNOUGOL")));
                palette.Add("Вставка естественного КБ", Properties.Resources.GTPNDZCBN, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPNDZCBN")));
                palette.Add("Вставка прямого КБ", Properties.Resources.GTPNDZCBST, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPNDZCBST")));
                palette.Add("Вставка Z-образного КБ", Properties.Resources.GTPNDZCBWITHNO, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPNDZCBWITHNO")));
                palette.Add("Вставка симметричного Z-образного КБ", Properties.Resources.GTPNDZCBWITHNOSYM, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPNDZCBWITHNOSYM")));
                palette.Add("Удаление КБ и НО", Properties.Resources.GTPNDZCBDEL, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPNDZCBDEL")));
                // GTPNDZPIERMOVE and its CHNG, CHN1, DEL and DEL1 variants cover range and
                // single-support operations, as the labels pair them.
                palette.Add("Расставить опоры (ПП,СП) на КБ с заданным шагом", Properties.Resources.GTPNDZPIERMOVE, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPNDZPIERMOVE")));
                palette.Add("Изменить тип опор в диапазоне", Properties.Resources.GTPNDZPIERMOVECHNG, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPNDZPIERMOVECHNG")));
                palette.Add("Изменить тип отдельной опоры", Properties.Resources.GTPNDZPIERMOVECHN1, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPNDZPIERMOVECHN1")));
                palette.Add("Удалить опоры в диапазоне", Properties.Resources.GTPNDZPIERMOVEDEL, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPNDZPIERMOVEDEL")));
                palette.Add("Удалить отдельную опору", Properties.Resources.GTPNDZPIERMOVEDEL1, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPNDZPIERMOVEDEL1")));
                palette.Add("Простановка/удаление обозначений опор и компенсаторных блоков на плане", Properties.Resources.GTPNDZSHOWPLANE, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPNDZSHOWPLANE")));
                palette.Add("Простановка/удаление опор и компенсаторных блоков на профиле", Properties.Resources.GTPNDZSHOWPROFIL, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPNDZSHOWPROFIL")));
                palette.Add("Перетрассировка профиля земли в зоне компенсаторов", Properties.Resources.GTPNDZRETRACE, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPNDZRETRACE")));
                palette.Add("Проверка пересечений подвижных опор с тангенсами", Properties.Resources.GTPNDZINTERSEC, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPNDZINTERSEC")));
                palette.Add("Простановка/удаление зон плановых углов на плане", Properties.Resources.GTPNDZSHOANGZONE, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPNDZSHOANGZONE")));
                palette.Add("Отображение зон непопадания компенсатора (до параллельной трубы)", Properties.Resources.GTPNDZCBADCOMPZONA, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPNDZCBADCOMPZONA")));
                palette.Add("Образмеривание КБ", Properties.Resources.GTPNDZDIM, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPNDZDIM")));
                palette.Add("Создание чертежа компенсатора", Properties.Resources.GTPNDZCOMPDRAW, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPNDZCOMPDRAW")));
                // Reuses the Gtpspec1 specification icon and sends GTPNDZPIERSPEC.
                palette.Add("Вставка ведомости опор", Properties.Resources.Gtpspec1, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPNDZPIERSPEC")));
                palette.Add("Расчёт КБ", Properties.Resources.GTPNDZCBCALC, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPNDZCBCALC")));
                palette.Add("Выравнивание внешней ссылки", Properties.Resources.GTPNDZALI, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPNDZALI")));
                // This command name is lower-case and, unlike its neighbours, has no GTP prefix.
                // It is sent exactly as written.
                palette.Add("Трансформация плана в надземку", Properties.Resources.tracetonadzemka, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("tracetonadzemka")));
                // Reuses the common GTPUPDATE icon and sends GTPNDZUPDATE.
                palette.Add("Обновить характеристики подвижных опор", Properties.Resources.GTPUPDATE, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPNDZUPDATE")));
                palette.Add("Редактирование", Properties.Resources.S_EDIT, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPEDIT")));
                // The settings command is GTPNADZMSET, with NADZM rather than NDZ.
                palette.Add("Настройка", Properties.Resources.S_SET, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPNADZMSET")));
                palette.Add("Справка", Properties.Resources.S_help, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("'MNPHELP")));
                palette.Done();

                // The tab title "Главная" is also used by the main set and the calculations set.
                pltNadzem.Add("Главная", palette);
            }
            // Applied on every call.
            pltNadzem.Visible = visible;
        }

        /// <summary>
        /// Builds the process-piping palette on first use. It then selects the tab whose zero-based
        /// index is subPalette and applies visible.
        /// </summary>
        public static void PaletteTech(bool visible, int subPalette)
        {
            if (pltTech == null)
            {
                pltTech = new PaletteSet("Технологический трубопровод");
                setPaletStyle(pltTech);
                BasedControl palette = new();
                // The first tab has no help button. None of this set's five tabs has one.
                palette.Add("Установка системы координат", Properties.Resources.GTPTECHTUBECOORD, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTECHTUBECOORD")));
                palette.Add("Показать текущие координаты", Properties.Resources.GTPTECHTUBESHOW, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTECHTUBESHOW")));
                palette.Add("Создание профиля технологического трубопровода", Properties.Resources.GTPTECHADDPIPE, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTECHADDPIPE")));
                // The same GTPTUBEJOIN command as on the pipe-profile tab.
                palette.Add("Соединить", Properties.Resources.GTPTUBEJOIN, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTUBEJOIN")));
                palette.Add("Выноска", Properties.Resources.GTPTECHTUBEVYN, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTECHTUBEVYN")));
                palette.Add("Позиция", Properties.Resources.GTPTECHTUBEPOZ, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTECHTUBEPOZ")));
                palette.Add("Отметка уровня", Properties.Resources.GTPTECHTUBELEVEL, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTECHTUBELEVEL")));
                palette.Add("Раздвижка отметок уровня", Properties.Resources.GTPTECHDRAWORDRELOCAT, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTECHDRAWORDRELOCAT")));
                palette.Add("Линия обрыва", Properties.Resources.GTPTECHTUBEOBRYV, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTECHTUBEOBRYV")));
                // Gtpspec1 and Gtpspec are also the specification insert and generation icons on
                // the drawings set.
                palette.Add("Табличный редактор данных для спецификации", Properties.Resources.Gtpspec1, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTECHSPECTABLEEDIT")));
                palette.Add("Формирование данных для спецификации по группе файлов", Properties.Resources.Gtpspec, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTECHSPECGROUPTABLEEDIT")));
                // GTPTECHTUBESET and GTPTECHTUBEPROJSET are this set's settings and project
                // settings commands.
                palette.Add("Настройка", Properties.Resources.S_SET, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTECHTUBESET")));
                palette.Add("Настройка проекта", Properties.Resources.GTPPROJSET, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTECHTUBEPROJSET")));
                palette.Done();

                // Added first, so subPalette 0 selects it.
                pltTech.Add("Технологический трубопровод", palette);

                //---------------------- технологическая трасса --------------------------------

                palette = new();
                // The plan-creation commands from the plan palette are repeated here, so the route
                // can be drawn without opening that palette.
                palette.Add("Создание плана", Properties.Resources.CRPLAN, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("CRPLAN")));
                palette.Add("Создание плана по полилинии", Properties.Resources.CRPLANFROMPL, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("CRPLANFROMPL")));
                // The process route commands start with GTPTECHPLANE, and the trench zone commands
                // with GTPTECHTRENZONE.
                palette.Add("Создание технологической трассы", Properties.Resources.GTPTECHPLANEADD, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTECHPLANEADD")));
                palette.Add("Создание технологической трассы по полилинии", Properties.Resources.GTPTECHPLANEADDBYPOLY, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTECHPLANEADDBYPOLY")));
                palette.Add("Редактор углов технологической трассы", Properties.Resources.GTPTECHPLANEANGEDIT, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTECHPLANEANGEDIT")));
                palette.Add("Зона технологической трассы", Properties.Resources.GTPTECHPLANEZONE, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTECHPLANEZONE")));
                // Reuses the pipe table-editor icon and sends GTPTECHPLANETABLEEDIT.
                palette.Add("Табличный редактор технологических трасс", Properties.Resources.GTPTUBETABLEEDIT, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTECHPLANETABLEEDIT")));
                palette.Add("Создание зоны траншеи", Properties.Resources.GTPTECHTRENZONEADD, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTECHTRENZONEADD")));
                palette.Add("Табличный редактор зон траншеи", Properties.Resources.GTPTECHTRENZONETABLEEDIT, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTECHTRENZONETABLEEDIT")));
                palette.Add("Создание чертежей профилей", Properties.Resources.GTPTECHPLANECREATEPROF, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTECHPLANECREATEPROF")));
                palette.Add("Обновление чертежей профилей", Properties.Resources.GTPTECHPLANEUPDATEPROF, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTECHPLANEUPDATEPROF")));
                // Reuses the GTPTRNSPECCAT icon, but sends GTPTRNSPECCATTECH, which the label
                // describes as working over a group of files.
                palette.Add("Таблица способов разработки, категорий и глубин траншеи (по группе файлов)", Properties.Resources.GTPTRNSPECCAT, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTRNSPECCATTECH")));

                palette.Done();

                // Added second, so subPalette 1 selects it.
                pltTech.Add("Технологический ТП - трасса", palette);

                //---------------------- технологическая арматура -----------------------

                palette = new();
                // The fittings tab sends GTPTECH-prefixed commands until the two show/hide buttons
                // at its end.
                palette.Add("Узел трубопроводной арматуры", Properties.Resources.GTPTECHSTOPVALVE, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTECHSTOPVALVE")));
                palette.Add("Тройник, врезка", Properties.Resources.GTPTECHTBEND, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTECHTBEND")));
                palette.Add("Тройник концевой", Properties.Resources.GTPTECHTBENDEND, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTECHTBENDEND")));
                palette.Add("Отвод концевой", Properties.Resources.GTPTECHBENDEND, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTECHBENDEND")));
                palette.Add("Днище", Properties.Resources.GTPTECHDISHEDEND, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTECHDISHEDEND")));
                palette.Add("Задвижка, кран", Properties.Resources.GTPTECHSTOPGATE, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTECHSTOPGATE")));
                palette.Add("Затвор обратный", Properties.Resources.GTPTECHREVERSEVALVE, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTECHREVERSEVALVE")));
                palette.Add("Колодец КТ", Properties.Resources.GTPTECHWELLGATE, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTECHWELLGATE")));
                
                // GTPTECHPIER places one support and GTPTECHPIERGROUP places a group, as the
                // labels say.
                palette.Add("Подземная опора", Properties.Resources.GTPTECHPIER, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTECHPIER")));
                palette.Add("Группа подземных опор", Properties.Resources.GTPTECHPIERGROUP, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTECHPIERGROUP")));
                // Lays pipe sections along the fittings, according to the label. The command name
                // ends in OPTSTOPVALVE.
                palette.Add("Проложить участки ТП по арматуре", Properties.Resources.GTPTECHOPTSTOPVALVE, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTECHOPTSTOPVALVE")));
                // These show/hide buttons send the same GTPCROSSPLANE and GTPCROSSPROFIL commands
                // as the crossings palette. Only the label differs.
                palette.Add("Показать/скрыть арматуру на плане", Properties.Resources.CrossPlane, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPCROSSPLANE")));
                palette.Add("Показать/скрыть арматуру на профиле", Properties.Resources.CrossProfil, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPCROSSPROFIL")));

                palette.Done();

                // Added third, so subPalette 2 selects it.
                pltTech.Add("Технологическая арматура", palette);

                //------------------------ технологические пересечения --------------------

                palette = new();
                // The icon is GTPTECHCABLE, while the command adds DOT: GTPTECHCABLEDOT.
                palette.Add("Пересечение с кабельной эстакадой", Properties.Resources.GTPTECHCABLE, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTECHCABLEDOT")));
                // Reuses the crossings set's CrossCabl icon, but sends the process-piping
                // point-crossing command.
                palette.Add("Пересечение с кабельной трассой", Properties.Resources.CrossCabl, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTECHCABLETRACEDOTCROSS")));
                palette.Add("Пересечение с трубопроводом", Properties.Resources.CrossPipe, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTECHPIPETRACEDOTCROSS")));
                palette.Add("Пересечение ограждения с противоподкопным устройством", Properties.Resources.GTPTECHUNDERMINING, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTECHUNDERMINING")));
                // The third tab in this set to send GTPCROSSPLANE and GTPCROSSPROFIL.
                palette.Add("Показать/скрыть пересечения на плане", Properties.Resources.CrossPlane, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPCROSSPLANE")));
                palette.Add("Показать/скрыть пересечения на профиле", Properties.Resources.CrossProfil, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPCROSSPROFIL")));
                palette.Done();

                // Added fourth, so subPalette 3 selects it.
                pltTech.Add("Технологические пересечения точечные", palette);

                //------------------------ технологические линейные объекты ситуаций --------------------

                palette = new();
                // The linear-object commands end in TRACECROSS or CROSS, without the DOT of the
                // point tab.
                palette.Add("Кабельная трасса/эстакада", Properties.Resources.GTPTECHCABLETRACECROSS, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTECHCABLETRACECROSS")));
                palette.Add("Трубопровод", Properties.Resources.GTPTECHPIPETRACECROSS, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTECHPIPETRACECROSS")));
                palette.Add("Ограждение с противоподкопным устройством", Properties.Resources.GTPTECHUNDERMINECROSS, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTECHUNDERMINECROSS")));
                // Reuses the pipe table-editor icon and sends GTPTECHLINCROSSTABLEEDITOR.
                palette.Add("Табличный редактор линейных объектов ситуаций", Properties.Resources.GTPTUBETABLEEDIT, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTECHLINCROSSTABLEEDITOR")));
                // The fourth place where these shared show/hide commands are sent.
                palette.Add("Показать/скрыть пересечения на плане", Properties.Resources.CrossPlane, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPCROSSPLANE")));
                palette.Add("Показать/скрыть пересечения на профиле", Properties.Resources.CrossProfil, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPCROSSPROFIL")));
                palette.Done();

                // Added fifth, so after the build pltTech.Count is 5 and the valid indexes are 0
                // to 4.
                pltTech.Add("Технологические линейные объекты ситуаций", palette);
            }

            // The index follows the order the tabs were added above: 0 is the first tab and Count
            // - 1 is the line-objects tab. A negative or too large value is ignored, and the
            // currently active tab stays selected.
            if (subPalette >= 0 && subPalette < pltTech.Count)
                pltTech.Activate(subPalette);

            // Visibility is applied after the tab is chosen, so a newly shown set opens on the
            // requested tab.
            pltTech.Visible = visible;
        }

        /// <summary>
        /// Builds the 3D palette on first use, then applies visible. The set title and the tab
        /// title are the same string.
        /// </summary>
        public static void Palette3D(bool visible)
        {
            if (plt3D == null)
            {
                // The caption and, at the end of the block, the tab title are the same literal.
                plt3D = new PaletteSet("3D (3-мерное отображение)");
                setPaletStyle(plt3D);
                BasedControl palette = new();
                palette.Add("3-мерные трубопровод и траншея", Properties.Resources.GTP3DSHOW, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTP3DSHOW")));
                palette.Add("3-мерная геология", Properties.Resources.GTP3DGEO, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTP3DGEO")));
                palette.Add("Размещение запорной арматуры на 3-мерном ТП", Properties.Resources.GTP3DMOVESTOPVALVE, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTP3DMOVESTOPVALVE")));
                // GTP3DSET is the only settings button here. This set has no help button.
                palette.Add("Настройка", Properties.Resources.S_SET, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTP3DSET")));
                palette.Done();

                // The single tab reuses the set's caption as its title.
                plt3D.Add("3D (3-мерное отображение)", palette);
            }
            // Applied on every call.
            plt3D.Visible = visible;
        }

        /// <summary>
        /// Builds the surveys palette on first use, then applies visible.
        /// </summary>
        public static void PaletteForZone(bool visible)
        {
            if (pltForZone == null)
            {
                pltForZone = new PaletteSet("Съёмки");
                setPaletStyle(pltForZone);
                BasedControl palette = new();
                // GTPFORZONA1, 2 and 3 differ only by the digit. The labels separate the
                // small-scale survey and the two large-scale crossing surveys.
                palette.Add("Создание мелко-масштабной съемки", Properties.Resources.GTPFORZONA1, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPFORZONA1")));
                palette.Add("Создание крупно-масштабной съемки перехода на трубопроводе", Properties.Resources.GTPFORZONA2, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPFORZONA2")));
                palette.Add("Создание крупно-масштабной съемки перехода вне трубопровода", Properties.Resources.GTPFORZONA3, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPFORZONA3")));
                palette.Add("Показать съемку", Properties.Resources.GTPFORZONASW, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPFORZONASW")));
                // GTPNDZMIRR has the above-ground NDZ prefix but sits on this surveys tab.
                palette.Add("Зеркальный переворот текста", Properties.Resources.GTPNDZMIRR, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPNDZMIRR")));
                palette.Add("Изменить направление обхода профиля", Properties.Resources.GTPPOLYREV, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPPOLYREV")));
                palette.Add("Редактирование", Properties.Resources.S_EDIT, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPEDIT")));
                // The survey settings command GTPFORZONESET is spelled ZONE, while the creation
                // commands use ZONA.
                palette.Add("Настройка", Properties.Resources.S_SET, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPFORZONESET")));
                palette.Add("Справка", Properties.Resources.S_help, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("'MNPHELP")));
                palette.Done();
                // The tab title matches the set's caption.
                pltForZone.Add("Съёмки", palette);
            }
            // Applied on every call.
            pltForZone.Visible = visible;
        }


        /// <summary>
        /// Builds the drawings palette on first use, then applies visible. Its five tabs use
        /// separate locals instead of reusing one.
        /// </summary>
        public static void PaletteDrawing(bool visible)
        {
            if (pltDrawing == null)
            {
                pltDrawing = new PaletteSet("Чертежи");
                setPaletStyle(pltDrawing);
                // The first tab keeps the name palette. The other four tabs get their own locals,
                // so no control variable is reused in this method.
                BasedControl palette = new();
                palette.Add("Генерация чертежей", Properties.Resources.GTPDRAWING, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPDRAWING")));
                palette.Add("Обновить лист чертежа", Properties.Resources.GTPDRAWUPDATE, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPDRAWUPDATE")));
                // Exports drawing sheets to separate files, according to the label.
                palette.Add("Преобразование листов чертежей в отдельные файлы", Properties.Resources.GTPDWGEXPORT, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPDWGEXPORT")));
                palette.Add("Изменение размера формата", Properties.Resources.GTPFORSIZE, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPFORSIZE")));
                palette.Add("Показать чертеж", Properties.Resources.GTPLAYMNGR, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPLAYMNGR")));
                palette.Add("Разбиение профиля для вертикальной сдвижки", Properties.Resources.GTPVPORTBREAK, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPVPORTBREAK")));
                palette.Add("Просмотр строк таблицы подвал", Properties.Resources.GTPLOOKPODVAL, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPLOOKPODVAL")));
                // DRAWPICKETS has no GTP prefix.
                palette.Add("Отрисовка масштабируемого пикетажа на чертеже", Properties.Resources.DRAWPICKETS, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("DRAWPICKETS")));
                palette.Add("Простановка/удаление выносок на профиле", Properties.Resources.S_VYN, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPVYN")));
                // This command string starts with a C, unlike the GTPVYN command above it. It is
                // sent exactly as written.
                palette.Add("Обновить выноски на профиле в диапазоне", Properties.Resources.S_VYN_RANGE, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("CGTPVYNRANGE")));
                palette.Add("Раздвижка ординат", Properties.Resources.GTPORDRELOCAT, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPORDRELOCAT")));
                // The icon resource VynOnPl is mixed-case, while the command is GTPVYNONPL.
                palette.Add("Простановка/удаление выносок на плане", Properties.Resources.VynOnPl, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPVYNONPL")));
                // GTPWIPEOUT here is a different command from GTPTUBEWIPEOUT on the pipe-profile
                // tab.
                palette.Add("Включение/отключение экранирования текста выносок", Properties.Resources.GTPWIPEOUT, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPWIPEOUT")));
                // GTPSMARTFIX and GTPSMARTCLEAR form a fix and clear pair for leaders.
                palette.Add("Закрепление выносок", Properties.Resources.GTPSMARTFIX, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPSMARTFIX")));
                palette.Add("Удаление нефиксированных выносок", Properties.Resources.GTPSMARTCLEAR, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPSMARTCLEAR")));
                palette.Add("Создание схемы закрепления угла", Properties.Resources.GTPANGLESHEMA, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPANGLESHEMA")));
                palette.Add("Редактирование", Properties.Resources.S_EDIT, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPEDIT")));
                // GTPDRAWINGSET is also sent by the table-footer tab's settings button.
                palette.Add("Настройка", Properties.Resources.S_SET, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPDRAWINGSET")));
                palette.Add("Справка", Properties.Resources.S_help, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("'MNPHELP")));
                palette.Done();
                // Added first, so it is index 0 in this set.
                pltDrawing.Add("Чертежи", palette);

                BasedControl paletteSpec = new();
                // The specification buttons send lower-case commands without the GTP prefix.
                paletteSpec.Add("Вставка спецификации текущего чертежа", Properties.Resources.Gtpspec1, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("vedwork1")));
                // vedwork and vedwork1 differ only by the trailing digit. The labels tell
                // generation for all from insertion for the current drawing.
                paletteSpec.Add("Генерация спецификаций", Properties.Resources.Gtpspec, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("vedwork")));
                paletteSpec.Add("Генерация изыскательских ведомостей", Properties.Resources.GTPREPORTS, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("vedcross")));
                paletteSpec.Done();

                // Added second. The specifications tab has no help or settings button.
                pltDrawing.Add("Спецификации", paletteSpec);

                BasedControl paletteElemP = new();
                // The table-footer commands all start with GTPPDV, with EDIT, ADD, COPY, DEL,
                // EXPLODE, EXCEL, EXCELIMP and ORD as suffixes.
                paletteElemP.Add("Редактировать элемент подвала", Properties.Resources.GTPPDVEDIT, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPPDVEDIT")));
                paletteElemP.Add("Добавить элемент подвала", Properties.Resources.GTPPDVADD, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPPDVADD")));
                paletteElemP.Add("Копировать элемент подвала с модификацией", Properties.Resources.GTPPDVCOPY, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPPDVCOPY")));
                paletteElemP.Add("Удалить строку подвала", Properties.Resources.GTPPDVDEL, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPPDVDEL")));
                paletteElemP.Add("Разбить строку подвала", Properties.Resources.GTPPDVEXPLODE, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPPDVEXPLODE")));
                // GTPPDVEXCEL and GTPPDVEXCELIMP are an export and import pair. The Excel tab
                // below has a similar pair, GTPEXCEL and GTPEXCELIMP.
                paletteElemP.Add("Экспорт в MS Excel", Properties.Resources.GTPPDVEXCEL, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPPDVEXCEL")));
                paletteElemP.Add("Импорт из MS Excel", Properties.Resources.GTPPDVEXCELIMP, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPPDVEXCELIMP")));
                paletteElemP.Add("Преобразовать ординату в элемент подвала", Properties.Resources.GTPPDVORD, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPPDVORD")));
                // The settings button on the table-footer tab opens the same GTPDRAWINGSET command
                // as the first tab.
                paletteElemP.Add("Настройка", Properties.Resources.S_SET, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPDRAWINGSET")));
                paletteElemP.Done();

                // Added third, under the title "Подвал".
                pltDrawing.Add("Подвал", paletteElemP);

                BasedControl palette1 = new();
                // The icon resources on this tab are lower-case tbl names, and the commands are
                // GTPTBL or GTP...LINE names.
                palette1.Add("Уклоны/Расстояния", Properties.Resources.tblucl, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTBLUCL")));
                palette1.Add("Глубина траншеи", Properties.Resources.tblglb, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTBLGLB")));
                palette1.Add("Проектные отметки низа трубы", Properties.Resources.tblniz, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPTBLNIZ")));
                palette1.Add("Линия пикетов", Properties.Resources.tblpiket, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPPIKETLINE")));
                palette1.Add("Плановая линия", Properties.Resources.tblplan, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPPLANLINE")));
                palette1.Done();

                // Added fourth. This tab has only five buttons and no settings or help.
                pltDrawing.Add("Отд.строки подвала", palette1);

                BasedControl palette2 = new();
                // The Excel table pair, sent as GTPEXCEL and GTPEXCELIMP.
                palette2.Add("Экспорт таблицы в MS Excel", Properties.Resources.GTPEXCEL, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPEXCEL")));
                palette2.Add("Импорт из MS Excel в таблицу", Properties.Resources.GTPEXCELIMP, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPEXCELIMP")));
                palette2.Done();
                // The fifth and last tab of the drawings set.
                pltDrawing.Add("Excel-Таблицы", palette2);
            }
            // Applied on every call.
            pltDrawing.Visible = visible;
        }

        /// <summary>
        /// Builds the calculations palette on first use, then applies visible.
        /// </summary>
        public static void PaletteInquiry(bool visible)
        {
            if (pltInquiry == null)
            {
                pltInquiry = new PaletteSet("Расчеты");
                setPaletStyle(pltInquiry);
                BasedControl palette = new();
                // The extra parentheses around the string change nothing. The command sent is
                // still GTPSTRENGTH.
                palette.Add("Подготовка ИД для расчета на прочность", Properties.Resources.S_STRENGTH, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick(("GTPSTRENGTH"))));
                // GTPLENGTH3D calculates pipeline lengths, according to the label.
                palette.Add("Расчет длин трубопровода", Properties.Resources.GTPLENGTH3D, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPLENGTH3D")));
                palette.Add("Справка", Properties.Resources.S_help, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("'MNPHELP")));
                palette.Done();

                // Another set whose only tab is titled "Главная".
                pltInquiry.Add("Главная", palette);
            }
            // Applied on every call.
            pltInquiry.Visible = visible;
        }
        /// <summary>
        /// Builds the geology palette on first use, then applies visible. Its help buttons call
        /// MNPGEOHELP, not the general MNPHELP.
        /// </summary>
        public static void PaletteGeo(bool visible)
        {
            if (pltGeo == null)
            {
                // The set for well and geology commands. Its caption matches the main palette
                // button label.
                pltGeo = new PaletteSet("Геология");
                setPaletStyle(pltGeo);

                BasedControl palette = new();
                // The first tab mixes upper-case commands without a prefix, such as DRAWHOLE, with
                // GTPAUTOHOLE, which has one.
                palette.Add("Ввод обозначения скважины на плане", Properties.Resources.DRAWHOLE, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("DRAWHOLE")));
                // The icon is readacadholes, while the command is GTPAUTOHOLE.
                palette.Add("Автоматическое считывание скважин", Properties.Resources.readacadholes, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPAUTOHOLE")));
                palette.Add("Редактирование обозначения скважины на плане", Properties.Resources.EDITHOLEOBJ, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("EDITHOLEOBJ")));
                palette.Add("Настройка обозначений скважин на плане", Properties.Resources.editallholes, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("EDITALLHOLES")));
                palette.Add("Редактирование проекции скважины", Properties.Resources.EDITPLANHOLE, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("EDITPLANHOLE")));
                // INSALLPLANHOLES and DELALLPLANHOLES work on the whole route. PARTINSPLANHOLES
                // and PARTDELPLANHOLES, two lines down, work on a selection or a section.
                palette.Add("Вставить в трассу проекции всех скважин", Properties.Resources.INSALLPLANHOLES, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("INSALLPLANHOLES")));
                palette.Add("Удалить все проекции скважин с трассы", Properties.Resources.DELALLPLANHOLES, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("DELALLPLANHOLES")));
                palette.Add("Вставить проекции скважин  в трассу по выбору", Properties.Resources.partinsplanholes, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("PARTINSPLANHOLES")));
                palette.Add("Удалить все проекции скважин с участка трассы", Properties.Resources.partdelplanholes, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("PARTDELPLANHOLES")));
                // GEDITPLANPROBEPOINTSTP is sent exactly as written.
                palette.Add("Создание и редактирование точек зондирования на плане", Properties.Resources.editPlanProbePoints, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GEDITPLANPROBEPOINTSTP")));
                // Help buttons in this set use the geohelp icon and the transparent 'MNPGEOHELP
                // command.
                palette.Add("Справка", Properties.Resources.geohelp, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("'MNPGEOHELP")));
                palette.Done();

                // Added first, so it is index 0 in this set.
                pltGeo.Add("Скважины на плане", palette);

                // A fresh control for the lithology tab.
                palette = new();
                palette.Add("Диспетчер скважин", Properties.Resources.holesdisp2, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("HOLESDISP2")));
                palette.Add("Рабочий перечень грунтов", Properties.Resources.rgelist, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("RGELIST")));
                // CREATERGESTRUCT and SAVERGESTRUCT have the icons crRGEstr and svRGEstr, and the
                // labels call them editor and loading.
                palette.Add("Редактор структуры грунтов", Properties.Resources.crRGEstr, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("CREATERGESTRUCT")));
                palette.Add("Загрузка структуры грунтов", Properties.Resources.svRGEstr, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("SAVERGESTRUCT")));
                // SGGEDIT and SGGDEF form the editor and loading pair for soil construction
                // groups.
                palette.Add("Редактор строительных групп грунтов", Properties.Resources.sggedit, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("SGGEDIT")));
                palette.Add("Загрузка строительных групп грунтов", Properties.Resources.sggtorc, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("SGGDEF")));
                palette.Add("Создание легенды в указанной точке", Properties.Resources.crlegendint, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("CRLEGENDINT")));
                // GEODBMERGE merges geology databases, according to the label.
                palette.Add("Слияние баз данных по геологии", Properties.Resources.geodbmerge, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GEODBMERGE")));
                palette.Add("Справка", Properties.Resources.geohelp, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("'MNPGEOHELP")));
                palette.Done();

                // Added second, so it is index 1 in this set.
                pltGeo.Add("Литология", palette);

                // A fresh control for the УПВ tab.
                palette = new();
                palette.Add("Создание уровня подземных вод", Properties.Resources.createupw, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("CREATEUPW")));
                palette.Add("Удаление уровня подземных вод", Properties.Resources.deleteupw, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("DELETEUPW")));
                // OPENUPWRO and CLOSEUPWRO convert УПВ to polylines and back, as the labels pair
                // them.
                palette.Add("Трансформация УПВ в полилинии", Properties.Resources.openupwro, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("OPENUPWRO")));
                palette.Add("Трансформация полилиний в УПВ", Properties.Resources.closeupwro, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("CLOSEUPWRO")));
                palette.Add("Справка", Properties.Resources.geohelp, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("'MNPGEOHELP")));
                palette.Done();

                // Added third. This tab has four commands and help.
                pltGeo.Add("УПВ", palette);

                // A fresh control for the wells-on-profile tab.
                palette = new();
                palette.Add("Создание скважин на профиле", Properties.Resources.createholes, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("CREATEHOLES")));
                palette.Add("Создание граничных скважин", Properties.Resources.createsideholes, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("CREATESIDEHOLES")));
                // The three fictitious-well commands, CRFICHOLEPLAN, CRFICHOLEPROF and
                // CRFICHOLELENS, differ only by their last word.
                palette.Add("Создание фиктивной скважины по точке на плане", Properties.Resources.crfcplan, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("CRFICHOLEPLAN")));
                palette.Add("Создание фиктивной скважины на профиле", Properties.Resources.crfcprof, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("CRFICHOLEPROF")));
                palette.Add("Создание фиктивной скважины на линзе", Properties.Resources.crfclens, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("CRFICHOLELENS")));
                // CREATEPROBEPOINTS and REMOVEPROBEPOINTS form a create and remove pair.
                palette.Add("Создание точек зондирования на профиле", Properties.Resources.createProbePoints, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("CREATEPROBEPOINTS")));
                palette.Add("Удаление точек зондирования с профиля", Properties.Resources.removeProbePoints, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("REMOVEPROBEPOINTS")));
                palette.Add("Привязка к профилю оторванных скважин", Properties.Resources.moveholes, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("MOVEHOLES")));
                palette.Add("Изменение обозначения скважины", Properties.Resources.chHoleOb, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("CHANGEHOLEOBOZN")));
                palette.Add("Справка", Properties.Resources.geohelp, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("'MNPGEOHELP")));
                palette.Done();

                // Added fourth, so it is index 3 in this set.
                pltGeo.Add("Скважины на профиле", palette);

                // A fresh control for the ИГР tab, which has twenty buttons.
                palette = new();
                palette.Add("Автоматическая генерация границ РГЭ", Properties.Resources.createmargins, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("CREATEMARGINS")));
                // OPENRO and CLOSERO form a conversion pair. CLOSERO is sent again from the
                // section tab.
                palette.Add("Трансформация границ РГЭ в полилинии", Properties.Resources.openro, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("OPENRO")));
                palette.Add("Трансформация полилиний в границы РГЭ", Properties.Resources.closero, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("CLOSERO")));
                palette.Add("Создание РГЭ", Properties.Resources.createrge, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("CREATERGE")));
                palette.Add("Удаление РГЭ", Properties.Resources.removerge, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("REMOVERGE")));
                palette.Add("Вырезание замкнутой области из РГЭ", Properties.Resources.removergeloop, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("REMOVERGELOOP")));
                palette.Add("Создание РГЭ в замкнутой области", Properties.Resources.creatergeloop, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("CREATERGELOOP")));
                palette.Add("Изменение масштаба РГЭ", Properties.Resources.changergescale, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("CHANGERGESCALE")));
                // The icon is deleterge, while the command is REMOVEGEO.
                palette.Add("Удаление ИГР с профиля", Properties.Resources.deleterge, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("REMOVEGEO")));
                // IGRVISIBILITY and RGEVISIBILITY are separate visibility toggles.
                palette.Add("Включение/отключение видимости ИГР", Properties.Resources.igrvisibility, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("IGRVISIBILITY")));
                palette.Add("Включение/отключение видимости РГЭ", Properties.Resources.rgevisibility, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("RGEVISIBILITY")));
                palette.Add("Спрятать номер РГЭ и стратиграфический индекс", Properties.Resources.HIDERGENUMBER, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("HIDERGENUMBER")));
                palette.Add("Распределение номеров РГЭ и стратиграфических индексов по разрезу", Properties.Resources.arrangeSymbols, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("ARRANGERGEGENSYMBOLS")));
                palette.Add("Создание границ стратиграфических комплексов", Properties.Resources.createStrata, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("CREATESTRATIGRAPHY")));
                palette.Add("Удаление границ стратиграфических комплексов", Properties.Resources.removeStrata, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("REMOVESTRATIGRAPHY")));
                palette.Add("Восстановление поврежденного ИГР", Properties.Resources.repairgeo, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("REPAIRGEO")));
                // CONVERTOLDWIPEOUTS is named in the label after the WIPEOUT objects it replaces.
                palette.Add("Замена WIPEOUT в номерах и генезисе ИГР", Properties.Resources.convOldWo, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("CONVERTOLDWIPEOUTS")));
                // PROFHOLEEDIT and RGEONHOLEEDIT both edit wells on the profile. The second works
                // on the РГЭ at a well.
                palette.Add("Редактирование отдельной скважины на профиле", Properties.Resources.HoleEdit, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("PROFHOLEEDIT")));
                palette.Add("Редактирование РГЭ на скважине на профиле", Properties.Resources.RgeOnHoleEdit, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("RGEONHOLEEDIT")));
                palette.Add("Справка", Properties.Resources.geohelp, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("'MNPGEOHELP")));
                palette.Done();

                // Added fifth, so it is index 4 in this set.
                pltGeo.Add("ИГР", palette);

                // A fresh control for the section tab. Its commands repeat whole-profile ones with
                // a PART prefix.
                palette = new();
                // PARTCREATEHOLES, PARTCREATEMARGINS and PARTCREATERGE correspond to CREATEHOLES,
                // CREATEMARGINS and CREATERGE on the earlier tabs.
                palette.Add("Вставка скважин на участке", Properties.Resources.partcreateholes, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("PARTCREATEHOLES")));
                palette.Add("Создание границ РГЭ на участке", Properties.Resources.partcreatemargins, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("PARTCREATEMARGINS")));
                palette.Add("Создание РГЭ на участке", Properties.Resources.partcreaterge, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("PARTCREATERGE")));
                palette.Add("Удаление скважин на участке", Properties.Resources.partremoveholes, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("PARTREMOVEHOLES")));
                palette.Add("Удаление границ РГЭ на участке", Properties.Resources.partremovemargins, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("PARTREMOVEMARGINS")));
                palette.Add("Удаление РГЭ на участке", Properties.Resources.partremoverge, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("PARTREMOVERGE")));
                palette.Add("Трансформация границ РГЭ в полилинии на участке", Properties.Resources.partopenro, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("PARTOPENRO")));
                // Repeats the whole-profile CLOSERO command on the section tab. No section-only
                // variant is sent here.
                palette.Add("Трансформация полилиний в границы РГЭ", Properties.Resources.closero, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("CLOSERO")));
                // PARTHIDERGENUMBER matches HIDERGENUMBER on the ИГР tab.
                palette.Add("Спрятать номер РГЭ и стратиграфический индекс на участке", Properties.Resources.PARTHIDERGENUMBER, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("PARTHIDERGENUMBER")));
                palette.Add("Справка", Properties.Resources.geohelp, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("'MNPGEOHELP")));
                palette.Done();

                // Added sixth, so it is index 5 in this set.
                pltGeo.Add("ИГР на участке", palette);

                // A fresh control for the polyline editor tab.
                palette = new();
                palette.Add("Разрезка границ РГЭ и полилиний в точке", Properties.Resources.trimMargin, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("TRIMMARGIN")));
                palette.Add("Сглаживание полилинии", Properties.Resources.smoothingpoly, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("SMOOTHINGPOLY")));
                palette.Add("Выпрямление полилинии", Properties.Resources.strightpoly, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("STRIGHTPOLY")));
                palette.Add("Выпрямление границы РГЭ", Properties.Resources.strightmargin, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("STRIGHTMARGIN")));
                palette.Add("Трансформация полилинии в границу РГЭ и обратно", Properties.Resources.TRANSFORMONEMARGIN, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("TRANSFORMONEMARGIN")));
                // The icon names CreateKlin, createsloy and CreateMarginFromMargin do not match
                // their commands, CREATEMARGINSFROMPOINT, CREATEMARGINSFROMRGE and
                // CREATEMARGINFROMPOINTONMARGIN.
                palette.Add("Создание границ выклинивания", Properties.Resources.CreateKlin, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("CREATEMARGINSFROMPOINT")));
                palette.Add("Создание границ слоя РГЭ", Properties.Resources.createsloy, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("CREATEMARGINSFROMRGE")));
                palette.Add("Создание границы по точке на другой границе", Properties.Resources.CreateMarginFromMargin, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("CREATEMARGINFROMPOINTONMARGIN")));
                // CREATEONERGE and DELETEONERGE form a create and delete pair.
                palette.Add("Создание одиночного РГЭ", Properties.Resources.CreateOneRge, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("CREATEONERGE")));
                palette.Add("Удаление одиночных РГЭ", Properties.Resources.DeleteOneRge, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("DELETEONERGE")));
                palette.Add("Справка", Properties.Resources.geohelp, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("'MNPGEOHELP")));
                palette.Done();

                // Added seventh, so it is index 6 in this set.
                pltGeo.Add("Редактор полилиний", palette);

                // A fresh control for the geology settings tab, the last one.
                palette = new();
                // STARTGEOSETTINGS opens the settings and ACCEPTGEOSETTINGS, on the next line, is
                // labelled as accepting them. They are two separate commands.
                palette.Add("Настройка", Properties.Resources.geo_set, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("STARTGEOSETTINGS")));
                palette.Add("Принять настройку", Properties.Resources.geo_accept, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("ACCEPTGEOSETTINGS")));
                palette.Add("Справка", Properties.Resources.geohelp, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("'MNPGEOHELP")));
                palette.Done();

                // The eighth and last tab. Its title matches the general settings set's title.
                pltGeo.Add("Настройка", palette);
            }
            // Applied on every call.
            pltGeo.Visible = visible;
        }

        /// <summary>
        /// Builds the compressed-profile palette on first use, then applies visible. Its commands
        /// use the mn_sp_ and MN_SP_ prefixes, and help goes to MNPSPHELP.
        /// </summary>
        public static void PaletteSp(bool visible)
        {
            if (pltSp == null)
            {
                // The caption matches the main palette button label without its suffix.
                pltSp = new PaletteSet("Сжатый профиль");
                setPaletStyle(pltSp);
                BasedControl palette = new();
                // The resource _1 is the same icon as on the main palette button that opens this
                // set.
                palette.Add("Создать сжатый профиль", Properties.Resources._1, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("mn_sp_prof")));
                // mn_sp_proftr and mn_sp_profbottr build from the pipe and from the pipe bottom,
                // as the labels say.
                palette.Add("Создать сжатый профиль по трубе", Properties.Resources._4, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("mn_sp_proftr")));
                palette.Add("Создать сжатый профиль по низу трубы", Properties.Resources._4a, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("mn_sp_profbottr")));
                palette.Add("Создать сжатый профиль из отрисованного профиля", Properties.Resources._5, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("mn_sp_rprof")));
                palette.Add("Создать диаграмму объектов на трассе", Properties.Resources.ugod, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("mn_sp_ugod")));
                palette.Add("Создать диаграмму толщин труб", Properties.Resources._8, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("mn_sp_tolsh")));
                // The label holds single quotes inside the C# string. They are part of the
                // displayed text.
                palette.Add("Создать диаграмму 'Административное деление'", Properties.Resources.GTPSPugod, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("mn_sp_ad")));
                // The settings command is mn_sp_eset, in the same lower-case family.
                palette.Add("Настройка сжатого профиля", Properties.Resources.S_SET, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("mn_sp_eset")));
                // Help here is the transparent 'MNPSPHELP, distinct from the general and geology
                // help commands.
                palette.Add("Справка", Properties.Resources.S_help, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("'MNPSPHELP")));
                palette.Done();

                // Added first. The set and tab share the title.
                pltSp.Add("Сжатый профиль", palette);

                // A fresh control for the thinning tab.
                palette = new();
                // mn_sp_thin works on the whole profile and mn_sp_thinuch on a section, as the
                // labels pair them.
                palette.Add("Проредить весь профиль", Properties.Resources._9, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("mn_sp_thin")));
                palette.Add("Проредить участок профиля", Properties.Resources._10, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("mn_sp_thinuch")));
                palette.Add("Показать гориз участки", Properties.Resources._11, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("mn_sp_showhor")));
                palette.Add("Редактировать гориз. участки", Properties.Resources._12, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("mn_sp_ehor")));
                palette.Add("Редактировать прореженный профиль", Properties.Resources._13, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("mn_sp_bkpnt")));
                palette.Add("Показать надписи у вершин профиля", Properties.Resources._14, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("mn_sp_exdsw")));
                palette.Add("Удалить вспомогат. линии", Properties.Resources._15, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("mn_sp_erstmp")));
                // mn_sp_DENTLAY mixes a lower-case prefix with an upper-case suffix and is sent
                // exactly as written.
                palette.Add("Удалить все на слое объекта", Properties.Resources._16, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("mn_sp_DENTLAY")));
                palette.Done();

                // Added second. The thinning tab has no help button.
                pltSp.Add("Прореживание", palette);

                // A fresh control for the valves tab. Every command in it uses the upper-case
                // MN_SP_ prefix.
                palette = new();
                // MN_SP_DOPZAD reads from Excel and MN_SP_DOPZADDWG reads from the drawing. The
                // labels tell the two sources apart.
                palette.Add("Установка задвижек по данным из Excel", Properties.Resources._7, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("MN_SP_DOPZAD")));
                palette.Add("Установка задвижек по данным из чертежа", Properties.Resources._17, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("MN_SP_DOPZADDWG")));
                // MN_SP_COCKMNLK places by kilometre and MN_SP_COCKMNL places by hand. They differ
                // only by the trailing K.
                palette.Add("Установка задвижки по километражу", Properties.Resources._18, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("MN_SP_COCKMNLK")));
                palette.Add("Установка задвижки вручную", Properties.Resources._19, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("MN_SP_COCKMNL")));
                palette.Add("Преобразование полилинии в профиль", Properties.Resources._20, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("MN_SP_CPLPR")));
                palette.Done();

                // The third and last tab.
                pltSp.Add("Запорная арматура", palette);
            }
            // Applied on every call.
            pltSp.Visible = visible;
        }

        /// <summary>
        /// Builds the settings palette on first use, then applies visible. The method shares its
        /// name with the PaletteSet type, but in every other place the type is reached through a
        /// constructor call.
        /// </summary>
        public static void PaletteSet(bool visible)
        {
            if (pltSet == null)
            {
                // In a new expression C# needs a type, so PaletteSet here names the host type and
                // not this method.
                pltSet = new PaletteSet("Настройка");
                setPaletStyle(pltSet);
                BasedControl palette = new();
                // The same GTPSET command as on the profile set's first tab.
                palette.Add("Настройка", Properties.Resources.S_SET, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPSET")));
                // GTPSETEXP, GTPSETIMP and GTPSETRESET export, import and reset the settings,
                // according to the labels.
                palette.Add("Экспорт настроек", Properties.Resources.S_SETEXP, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPSETEXP")));
                palette.Add("Импорт настроек", Properties.Resources.S_SETIMP, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPSETIMP")));
                palette.Add("Сброс настроек", Properties.Resources.GTPSETRESET, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPSETRESET")));
                palette.Done();

                // A single tab with no help button.
                pltSet.Add("Настройка", palette);
            }
            // Applied on every call.
            pltSet.Visible = visible;
        }

        /// <summary>
        /// Builds the project-settings palette on first use, then applies visible.
        /// </summary>
        public static void PaletteSetPrj(bool visible)
        {
            if (pltSetPrj == null)
            {
                pltSetPrj = new PaletteSet("Настройка проекта");
                setPaletStyle(pltSetPrj);
                BasedControl palette = new();
                // GTPPROJSET opens the project settings, and GTPPROJSEL, on the next line, selects
                // the project.
                palette.Add("Настройка проекта", Properties.Resources.GTPPROJSET, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPPROJSET")));
                palette.Add("Выбор проекта", Properties.Resources.GTPPROJSEL, new BasedControl.OnButtonClickDelegate((s, e) => onButtonClick("GTPPROJSEL")));
                palette.Done();

                // A single tab titled like the set.
                pltSetPrj.Add("Настройка проекта", palette);
            }
            // Applied on every call.
            pltSetPrj.Visible = visible;
        }

        /// <summary>
        /// The registered command names below are the targets of the main palette's buttons.
        /// Renaming one here without changing the matching string in SplitPalette breaks that
        /// button.
        /// </summary>
        [CommandMethod("SPLITPALETTE")]
        public void SplitPaletteCommand()
        {
            // Calls the static builder. Typing SPLITPALETTE again after the set is hidden shows it
            // again without a rebuild.
            SplitPalette();
        }

        /// <summary>
        /// Target of the main palette's plan button. Passing true always shows the set. Like every
        /// command here, it never hides one.
        /// </summary>
        [CommandMethod("SPLITPALETTEPLAN")]
        public void SplitPalettePlanCommand()
        {
            // The first run builds all six plan tabs. Later runs only set Visible.
            PalettePlan(true);
        }

        /// <summary>
        /// Target of the profile button. The string must stay identical to the one at the main
        /// palette's second button.
        /// </summary>
        [CommandMethod("SPLITPALETTEPROFIL")]
        public void SplitPaletteProfilCommand()
        {
            // Shows the eight-tab profile set, building it on first use.
            PaletteProfil(true);
        }

        /// <summary>
        /// The command name ends in PLANPROFIL, while the builder is named PalettePlanProf. Only
        /// the attribute string has to match the button.
        /// </summary>
        [CommandMethod("SPLITPALETTEPLANPROFIL")]
        public void SplitPalettePlanProfCommand()
        {
            // Shows the single-tab plan-profile set.
            PalettePlanProf(true);
        }

        /// <summary>
        /// The command is named CROSSING, while the builder is PaletteCross. The button sends the
        /// CROSSING form.
        /// </summary>
        [CommandMethod("SPLITPALETTECROSSING")]
        public void SplitPaletteCrossCommand()
        {
            // Shows the seven-tab crossings set.
            PaletteCross(true);
        }

        /// <summary>
        /// Target of the above-ground button.
        /// </summary>
        [CommandMethod("SPLITPALETTENADZEM")]
        public void SplitPaletteNadzemCommand()
        {
            // Shows the above-ground set.
            PaletteNadzem(true);
        }

        [CommandMethod("SPLITPALETTETECH")]
        public void SplitPaletteTechCommand()
        {
            // Opens the process-piping palette on its first tab. Every time this command runs, the
            // tab a user had switched to is replaced by tab 0.
            PaletteTech(true, 0);
        }

        /// <summary>
        /// The name contains a digit, and the button string SPLITPALETTE3D matches it exactly.
        /// </summary>
        [CommandMethod("SPLITPALETTE3D")]
        public void SplitPalette3DCommand()
        {
            // Shows the 3D set.
            Palette3D(true);
        }

        /// <summary>
        /// Target of the surveys button.
        /// </summary>
        [CommandMethod("SPLITPALETTEFORZONE")]
        public void SplitPaletteForZoneCommand()
        {
            // Shows the surveys set.
            PaletteForZone(true);
        }

        /// <summary>
        /// Target of the drawings button.
        /// </summary>
        [CommandMethod("SPLITPALETTEDRAWING")]
        public void SplitPaletteDrawingCommand()
        {
            // Shows the five-tab drawings set.
            PaletteDrawing(true);
        }

        /// <summary>
        /// Target of the calculations button.
        /// </summary>
        [CommandMethod("SPLITPALETTEINQUIRY")]
        public void SplitPaletteInquiryCommand()
        {
            // Shows the calculations set.
            PaletteInquiry(true);
        }
        /// <summary>
        /// The command says GEOLOGY while the builder is PaletteGeo. The button sends
        /// SPLITPALETTEGEOLOGY.
        /// </summary>
        [CommandMethod("SPLITPALETTEGEOLOGY")]
        public void SplitPaletteGeoCommand()
        {
            // Shows the eight-tab geology set.
            PaletteGeo(true);
        }

        /// <summary>
        /// The only command name here with an underscore. It must match the main palette's string
        /// exactly.
        /// </summary>
        [CommandMethod("SPLITPALETTECOMPRESS_PROFIL")]
        public void SplitPaletteSpCommand()
        {
            // Shows the compressed-profile set.
            PaletteSp(true);
        }

        /// <summary>
        /// Target of the general settings button.
        /// </summary>
        [CommandMethod("SPLITPALETTESET")]
        public void SplitPaletteSetCommand()
        {
            // Calls the method named PaletteSet. The argument list (true) selects the method, not
            // the type.
            PaletteSet(true);
        }

        /// <summary>
        /// The last of the fourteen palette-opening commands that the main palette's buttons
        /// target.
        /// </summary>
        [CommandMethod("SPLITPALETTESETPRJ")]
        public void SplitPaletteSetPrjCommand()
        {
            // Shows the project settings set.
            PaletteSetPrj(true);
        }
    }
}
