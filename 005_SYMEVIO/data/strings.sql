-- strings.sdf: help texts, sprachid 1 = Deutsch, 2 = English (SYMEVIOCore.Sprachen).
-- hilfe_grahas.nr = Planets (1 Sun .. 9 Ketu, 10 Lagna); raashis and bhavas 1-12; nakshatras 1-27 (NakshatraType);
-- hilfe_tabcolbez.tabnr = HelpKundaliTable (0 grahas, 1 raashis, 2 bhavas, 3 nakshatras) with the captions of the columns.
CREATE TABLE hilfe_grahas (sprachid int NOT NULL, nr int NOT NULL, name nvarchar(50), titel nvarchar(255), p nvarchar(255),
  pe nvarchar(255), ne nvarchar(255), k nvarchar(255), g nvarchar(255), s nvarchar(255));
CREATE TABLE hilfe_raashis (sprachid int NOT NULL, nr int NOT NULL, name nvarchar(50), titel nvarchar(255), k nvarchar(255),
  b nvarchar(255));
CREATE TABLE hilfe_bhavas (sprachid int NOT NULL, nr int NOT NULL, name nvarchar(50), titel nvarchar(255), p nvarchar(255),
  k nvarchar(255), g nvarchar(255), s nvarchar(255));
CREATE TABLE hilfe_nakshatras (sprachid int NOT NULL, nr int NOT NULL, name nvarchar(50), titel nvarchar(255),
  e nvarchar(255), i nvarchar(255), b nvarchar(255));
CREATE TABLE hilfe_tabcolbez (sprachid int NOT NULL, tabnr int NOT NULL, colname nvarchar(20), colbez nvarchar(50));
CREATE TABLE hilfe_lordinbhava (sprachid int NOT NULL, lord int NOT NULL, bhava int NOT NULL, ergebnis nvarchar(255));

INSERT INTO hilfe_tabcolbez VALUES
  (1, 0, 'titel', 'Bedeutung'), (1, 0, 'p', 'Personen'), (1, 0, 'pe', 'Positive Eigenschaften'),
  (1, 0, 'ne', 'Negative Eigenschaften'), (1, 0, 'k', 'Körper'), (1, 0, 'g', 'Dinge'), (1, 0, 's', 'Sonstiges'),
  (1, 1, 'titel', 'Bedeutung'), (1, 1, 'k', 'Körper'), (1, 1, 'b', 'Stichworte'),
  (1, 2, 'titel', 'Bedeutung'), (1, 2, 'p', 'Personen'), (1, 2, 'k', 'Körper'), (1, 2, 'g', 'Dinge'), (1, 2, 's', 'Art'),
  (1, 3, 'titel', 'Bedeutung'), (1, 3, 'e', 'Natur'), (1, 3, 'i', 'Gottheit'), (1, 3, 'b', 'Stichworte'),
  (2, 0, 'titel', 'Meaning'), (2, 0, 'p', 'People'), (2, 0, 'pe', 'Positive traits'), (2, 0, 'ne', 'Negative traits'),
  (2, 0, 'k', 'Body'), (2, 0, 'g', 'Things'), (2, 0, 's', 'Other'),
  (2, 1, 'titel', 'Meaning'), (2, 1, 'k', 'Body'), (2, 1, 'b', 'Keywords'),
  (2, 2, 'titel', 'Meaning'), (2, 2, 'p', 'People'), (2, 2, 'k', 'Body'), (2, 2, 'g', 'Things'), (2, 2, 's', 'Kind'),
  (2, 3, 'titel', 'Meaning'), (2, 3, 'e', 'Nature'), (2, 3, 'i', 'Deity'), (2, 3, 'b', 'Keywords');

INSERT INTO hilfe_grahas VALUES
  (1, 1, 'Surya (Sonne)', 'Die Seele und der König des Horoskops, Quelle von Lebenskraft und Autorität.', 'Vater, Vorgesetzte, Regierung', 'Selbstvertrauen, Führung, Großzügigkeit', 'Stolz, Arroganz, Herrschsucht', 'Herz, Knochen, rechtes Auge', 'Gold, Rubin, Weizen', 'Sonntag, Osten'),
  (1, 2, 'Chandra (Mond)', 'Der Geist und die Mutter: Gefühle, Empfänglichkeit und Fürsorge.', 'Mutter, Frauen, Öffentlichkeit', 'Einfühlung, Fürsorge, Phantasie', 'Launen, Abhängigkeit, Unruhe', 'Geist, Blut, Körpersäfte, linkes Auge', 'Silber, Perle, Reis, Milch', 'Montag, Nordwesten'),
  (1, 3, 'Mangala (Mars)', 'Der Krieger: Energie, Mut und Tatkraft.', 'Brüder, Soldaten, Chirurgen', 'Mut, Antrieb, Entschlossenheit', 'Zorn, Ungeduld, Streitlust', 'Muskeln, Knochenmark, Blut', 'Land, Waffen, Kupfer, rote Koralle', 'Dienstag, Süden'),
  (1, 4, 'Budha (Merkur)', 'Der Prinz: Verstand, Sprache und Handel.', 'Jugendliche, Freunde, Händler, Schreiber', 'Intelligenz, Witz, Anpassung', 'Nervosität, List, Unentschlossenheit', 'Haut, Nerven, Lunge', 'Bücher, Handel, Smaragd', 'Mittwoch, Norden'),
  (1, 5, 'Guru (Jupiter)', 'Der Lehrer: Weisheit, Dharma, Wachstum und Segen.', 'Lehrer, Kinder, Ehemann, Priester', 'Weisheit, Zuversicht, Großzügigkeit', 'Maßlosigkeit, Selbstgefälligkeit, Dogmatismus', 'Leber, Fett, Hüften', 'Gold, gelber Saphir, Schriften', 'Donnerstag, Nordosten'),
  (1, 6, 'Shukra (Venus)', 'Der Dichter: Liebe, Schönheit, Genuss und Partnerschaft.', 'Ehefrau, Partner, Künstler', 'Charme, Schönheitssinn, Diplomatie', 'Genusssucht, Eitelkeit, Trägheit', 'Nieren, Fortpflanzungsorgane, Gesicht', 'Fahrzeuge, Schmuck, Diamant, Duft', 'Freitag, Südosten'),
  (1, 7, 'Shani (Saturn)', 'Der Diener: Zeit, Disziplin, Grenzen und Ausdauer.', 'Alte Menschen, Arbeiter, Diener', 'Geduld, Ausdauer, Pflichtbewusstsein', 'Angst, Starrheit, Schwermut', 'Beine, Gelenke, Zähne', 'Eisen, Öl, blauer Saphir', 'Samstag, Westen'),
  (1, 8, 'Rahu (Mondknoten)', 'Der aufsteigende Mondknoten: Begierde, Besessenheit und das Fremde.', 'Ausländer, Außenseiter, Neuerer', 'Ehrgeiz, unkonventionelles Denken', 'Gier, Verwirrung, Täuschung', 'Gifte, Hautleiden', 'Technik, Hessonit', 'Südwesten'),
  (1, 9, 'Ketu (Mondknoten)', 'Der absteigende Mondknoten: Loslösung, Einsicht und Befreiung.', 'Mystiker, Heiler, Asketen', 'Intuition, Spiritualität, Verzicht', 'Vereinsamung, Verwirrung, Unfälle', 'Infektionen, Wunden', 'Fahnen, Katzenauge', 'Moksha'),
  (1, 10, 'Lagna (Aszendent)', 'Der Aszendent: Körper, Persönlichkeit und Ausgangspunkt des Horoskops.', 'Der Geborene selbst', 'Lebenskraft und gute Konstitution, wenn stark', 'Schwäche von Körper und Willen, wenn verletzt', 'Kopf und ganzer Körper', 'Erscheinung, Charakter', 'Erstes Haus'),
  (2, 1, 'Surya (Sun)', 'The soul and king of the chart, source of vitality and authority.', 'Father, superiors, government', 'Self-confidence, leadership, generosity', 'Pride, arrogance, dominance', 'Heart, bones, right eye', 'Gold, ruby, wheat', 'Sunday, east'),
  (2, 2, 'Chandra (Moon)', 'The mind and the mother: feelings, receptivity and care.', 'Mother, women, the public', 'Empathy, care, imagination', 'Moodiness, dependence, restlessness', 'Mind, blood, body fluids, left eye', 'Silver, pearl, rice, milk', 'Monday, northwest'),
  (2, 3, 'Mangala (Mars)', 'The warrior: energy, courage and the will to act.', 'Brothers, soldiers, surgeons', 'Courage, drive, determination', 'Anger, impatience, aggression', 'Muscles, bone marrow, blood', 'Land, weapons, copper, red coral', 'Tuesday, south'),
  (2, 4, 'Budha (Mercury)', 'The prince: intellect, speech and trade.', 'Youth, friends, merchants, writers', 'Intelligence, wit, adaptability', 'Nervousness, cunning, indecision', 'Skin, nerves, lungs', 'Books, trade, emerald', 'Wednesday, north'),
  (2, 5, 'Guru (Jupiter)', 'The teacher: wisdom, dharma, growth and grace.', 'Teachers, children, husband, priests', 'Wisdom, optimism, generosity', 'Excess, complacency, dogmatism', 'Liver, fat, hips', 'Gold, yellow sapphire, scriptures', 'Thursday, northeast'),
  (2, 6, 'Shukra (Venus)', 'The poet: love, beauty, pleasure and partnership.', 'Wife, partner, artists', 'Charm, sense of beauty, diplomacy', 'Indulgence, vanity, laziness', 'Kidneys, reproductive organs, face', 'Vehicles, jewellery, diamond, perfume', 'Friday, southeast'),
  (2, 7, 'Shani (Saturn)', 'The servant: time, discipline, limits and endurance.', 'Old people, workers, servants', 'Patience, perseverance, sense of duty', 'Fear, rigidity, melancholy', 'Legs, joints, teeth', 'Iron, oil, blue sapphire', 'Saturday, west'),
  (2, 8, 'Rahu (north node)', 'The north node of the Moon: desire, obsession and the foreign.', 'Foreigners, outsiders, innovators', 'Ambition, unconventional thinking', 'Greed, confusion, deception', 'Poisons, skin diseases', 'Technology, hessonite', 'Southwest'),
  (2, 9, 'Ketu (south node)', 'The south node of the Moon: detachment, insight and liberation.', 'Mystics, healers, ascetics', 'Intuition, spirituality, renunciation', 'Isolation, confusion, accidents', 'Infections, wounds', 'Flags, cat''s eye', 'Moksha'),
  (2, 10, 'Lagna (Ascendant)', 'The ascendant: body, personality and starting point of the chart.', 'The native', 'Vitality and a good constitution when strong', 'Weakness of body and will when afflicted', 'Head and whole body', 'Appearance, character', 'First house');

INSERT INTO hilfe_raashis VALUES
  (1, 1, 'Mesha (Widder)', 'Bewegliches Feuerzeichen unter Mars: Aufbruch, Impuls und Mut.', 'Kopf', 'Beginn, Initiative'),
  (1, 2, 'Vrishabha (Stier)', 'Festes Erdzeichen unter Venus: Beständigkeit, Genuss und Besitz.', 'Gesicht, Hals', 'Werte, Ausdauer'),
  (1, 3, 'Mithuna (Zwillinge)', 'Doppelzeichen der Luft unter Merkur: Austausch und Neugier.', 'Arme, Schultern', 'Kommunikation, Geschick'),
  (1, 4, 'Karka (Krebs)', 'Bewegliches Wasserzeichen unter dem Mond: Gefühl, Heim und Fürsorge.', 'Brust', 'Schutz, Zuhause'),
  (1, 5, 'Simha (Löwe)', 'Festes Feuerzeichen unter der Sonne: Würde, Führung und Schöpferkraft.', 'Magen, Oberbauch', 'Selbstausdruck, Autorität'),
  (1, 6, 'Kanya (Jungfrau)', 'Doppelzeichen der Erde unter Merkur: Analyse, Dienst und Ordnung.', 'Darm, Unterbauch', 'Unterscheidung, Dienst'),
  (1, 7, 'Tula (Waage)', 'Bewegliches Luftzeichen unter Venus: Ausgleich, Handel und Partnerschaft.', 'Unterer Rücken, Becken', 'Beziehung, Gerechtigkeit'),
  (1, 8, 'Vrishchika (Skorpion)', 'Festes Wasserzeichen unter Mars: Tiefe, Geheimnis und Wandlung.', 'Geschlechtsorgane', 'Intensität, Forschung'),
  (1, 9, 'Dhanu (Schütze)', 'Doppelzeichen des Feuers unter Jupiter: Glaube, Lehre und Reisen.', 'Oberschenkel, Hüften', 'Dharma, höheres Wissen'),
  (1, 10, 'Makara (Steinbock)', 'Bewegliches Erdzeichen unter Saturn: Ehrgeiz, Arbeit und Struktur.', 'Knie', 'Beruf, Disziplin'),
  (1, 11, 'Kumbha (Wassermann)', 'Festes Luftzeichen unter Saturn: Gemeinschaft, Ideale und Reform.', 'Waden, Knöchel', 'Gesellschaft, Menschlichkeit'),
  (1, 12, 'Mina (Fische)', 'Doppelzeichen des Wassers unter Jupiter: Hingabe, Phantasie und Loslassen.', 'Füße', 'Hingabe, Spiritualität'),
  (2, 1, 'Mesha (Aries)', 'Movable fire sign ruled by Mars: pioneering, impulse and courage.', 'Head', 'Beginning, initiative'),
  (2, 2, 'Vrishabha (Taurus)', 'Fixed earth sign ruled by Venus: stability, pleasure and possessions.', 'Face, throat', 'Values, endurance'),
  (2, 3, 'Mithuna (Gemini)', 'Dual air sign ruled by Mercury: exchange and curiosity.', 'Arms, shoulders', 'Communication, skill'),
  (2, 4, 'Karka (Cancer)', 'Movable water sign ruled by the Moon: feeling, home and care.', 'Chest', 'Protection, home'),
  (2, 5, 'Simha (Leo)', 'Fixed fire sign ruled by the Sun: dignity, leadership and creativity.', 'Stomach, upper abdomen', 'Self-expression, authority'),
  (2, 6, 'Kanya (Virgo)', 'Dual earth sign ruled by Mercury: analysis, service and order.', 'Intestines, lower abdomen', 'Discernment, service'),
  (2, 7, 'Tula (Libra)', 'Movable air sign ruled by Venus: balance, trade and partnership.', 'Lower back, pelvis', 'Relationship, justice'),
  (2, 8, 'Vrishchika (Scorpio)', 'Fixed water sign ruled by Mars: depth, secrecy and transformation.', 'Genitals', 'Intensity, research'),
  (2, 9, 'Dhanu (Sagittarius)', 'Dual fire sign ruled by Jupiter: faith, teaching and travel.', 'Thighs, hips', 'Dharma, higher learning'),
  (2, 10, 'Makara (Capricorn)', 'Movable earth sign ruled by Saturn: ambition, work and structure.', 'Knees', 'Career, discipline'),
  (2, 11, 'Kumbha (Aquarius)', 'Fixed air sign ruled by Saturn: community, ideals and reform.', 'Calves, ankles', 'Society, humanity'),
  (2, 12, 'Mina (Pisces)', 'Dual water sign ruled by Jupiter: devotion, imagination and letting go.', 'Feet', 'Surrender, spirituality');

-- topic: the short subject of each bhava, also used to build the lord-in-bhava texts below
CREATE TEMP TABLE topics (sprachid int, nr int, topic text);
INSERT INTO topics VALUES
  (1, 1, 'Körper und Persönlichkeit'), (1, 2, 'Besitz, Rede und Familie'), (1, 3, 'Mut und Geschwister'),
  (1, 4, 'Heim, Mutter und Glück'), (1, 5, 'Kinder und Intelligenz'), (1, 6, 'Feinde, Krankheit und Dienst'),
  (1, 7, 'Ehe und Partnerschaft'), (1, 8, 'Lebensdauer und Wandlung'), (1, 9, 'Glück, Vater und Dharma'),
  (1, 10, 'Beruf und Ansehen'), (1, 11, 'Gewinne und Freunde'), (1, 12, 'Verluste, Ausland und Befreiung'),
  (2, 1, 'body and personality'), (2, 2, 'wealth, speech and family'), (2, 3, 'courage and siblings'),
  (2, 4, 'home, mother and happiness'), (2, 5, 'children and intelligence'), (2, 6, 'enemies, illness and service'),
  (2, 7, 'marriage and partnership'), (2, 8, 'longevity and transformation'), (2, 9, 'fortune, father and dharma'),
  (2, 10, 'career and status'), (2, 11, 'gains and friends'), (2, 12, 'losses, foreign lands and liberation');

WITH b(nr, name, p, k, g, s, name2, p2, k2, g2, s2) AS (VALUES
  (1, 'Tanu', 'Der Geborene', 'Kopf', 'Erscheinung, Gesundheit', 'Kendra, Trikona', 'Tanu', 'The native', 'Head', 'Appearance, health', 'Kendra, trikona'),
  (2, 'Dhana', 'Familie', 'Gesicht, Mund', 'Geld, Nahrung, Sprache', 'Maraka', 'Dhana', 'Family', 'Face, mouth', 'Money, food, speech', 'Maraka'),
  (3, 'Sahaja', 'Jüngere Geschwister, Nachbarn', 'Arme, Ohren', 'Kurze Reisen, Schreiben', 'Upachaya', 'Sahaja', 'Younger siblings, neighbours', 'Arms, ears', 'Short journeys, writing', 'Upachaya'),
  (4, 'Sukha', 'Mutter', 'Brust, Herz', 'Haus, Land, Fahrzeuge', 'Kendra', 'Sukha', 'Mother', 'Chest, heart', 'House, land, vehicles', 'Kendra'),
  (5, 'Putra', 'Kinder, Schüler', 'Magen', 'Bildung, Mantra, Spekulation', 'Trikona', 'Putra', 'Children, pupils', 'Stomach', 'Education, mantra, speculation', 'Trikona'),
  (6, 'Ripu', 'Feinde, Angestellte', 'Darm', 'Krankheit, Schulden, Rechtsstreit', 'Dusthana, Upachaya', 'Ripu', 'Enemies, employees', 'Intestines', 'Illness, debts, litigation', 'Dusthana, upachaya'),
  (7, 'Kalatra', 'Ehepartner, Geschäftspartner', 'Becken, unterer Rücken', 'Verträge, Handel', 'Kendra, Maraka', 'Kalatra', 'Spouse, business partners', 'Pelvis, lower back', 'Contracts, trade', 'Kendra, maraka'),
  (8, 'Randhra', 'Schwiegerfamilie', 'Geschlechts- und Ausscheidungsorgane', 'Erbe, Okkultes, Krisen', 'Dusthana', 'Randhra', 'In-laws', 'Genital and excretory organs', 'Inheritance, occult, crises', 'Dusthana'),
  (9, 'Dharma', 'Vater, Guru', 'Oberschenkel, Hüften', 'Lange Reisen, Philosophie', 'Trikona', 'Dharma', 'Father, guru', 'Thighs, hips', 'Long journeys, philosophy', 'Trikona'),
  (10, 'Karma', 'Arbeitgeber, Behörden', 'Knie', 'Beruf, Ehre', 'Kendra, Upachaya', 'Karma', 'Employer, authorities', 'Knees', 'Profession, honour', 'Kendra, upachaya'),
  (11, 'Labha', 'Ältere Geschwister, Freunde', 'Waden, linkes Ohr', 'Einkommen, Wunscherfüllung', 'Upachaya', 'Labha', 'Elder siblings, friends', 'Calves, left ear', 'Income, fulfilment of wishes', 'Upachaya'),
  (12, 'Vyaya', 'Verborgene Feinde', 'Füße, linkes Auge', 'Ausgaben, Schlaf, Klöster', 'Dusthana', 'Vyaya', 'Hidden enemies', 'Feet, left eye', 'Expenses, sleep, retreats', 'Dusthana'))
INSERT INTO hilfe_bhavas
  SELECT 1, nr, nr || '. Haus: ' || name, 'Das ' || nr || '. Haus steht für ' || (SELECT topic FROM topics WHERE sprachid = 1 AND topics.nr = b.nr) || '.', p, k, g, s FROM b
  UNION ALL
  SELECT 2, nr, 'House ' || nr || ': ' || name2, 'House ' || nr || ' stands for ' || (SELECT topic FROM topics WHERE sprachid = 2 AND topics.nr = b.nr) || '.', p2, k2, g2, s2 FROM b;

INSERT INTO hilfe_lordinbhava SELECT l.sprachid, l.nr, h.nr,
  CASE l.sprachid WHEN 1 THEN 'Die Themen ' || l.topic || CASE WHEN h.nr IN (6, 8, 12) THEN ' werden belastet durch '
    WHEN h.nr IN (1, 4, 5, 7, 9, 10) THEN ' werden gestützt durch ' ELSE ' entwickeln sich über ' END || h.topic || '.'
  ELSE 'The matters of ' || l.topic || CASE WHEN h.nr IN (6, 8, 12) THEN ' are strained by '
    WHEN h.nr IN (1, 4, 5, 7, 9, 10) THEN ' are supported by ' ELSE ' develop through ' END || h.topic || '.' END
  FROM topics l JOIN topics h ON h.sprachid = l.sprachid;

WITH n(nr, name, lord, e, i, b, e2, i2, b2) AS (VALUES
  (1, 'Ashvini', 'Ketu', 'leicht, schnell', 'Ashvini Kumaras', 'Heilung, Schnelligkeit, Anfang', 'light, swift', 'Ashvini Kumaras', 'healing, speed, beginning'),
  (2, 'Bharani', 'Venus', 'grimmig', 'Yama', 'Tragen, Zurückhaltung, Geburt und Tod', 'fierce', 'Yama', 'bearing, restraint, birth and death'),
  (3, 'Krittika', 'Sun', 'gemischt', 'Agni', 'Schneiden, Läuterung', 'mixed', 'Agni', 'cutting, purification'),
  (4, 'Rohini', 'Moon', 'fest', 'Brahma (Prajapati)', 'Wachstum, Fruchtbarkeit, Schönheit', 'fixed', 'Brahma (Prajapati)', 'growth, fertility, beauty'),
  (5, 'Mrigashira', 'Mars', 'sanft', 'Soma', 'Suchen, Neugier', 'soft', 'Soma', 'searching, curiosity'),
  (6, 'Ardra', 'Rahu', 'scharf', 'Rudra', 'Sturm, Anstrengung, Erneuerung', 'sharp', 'Rudra', 'storm, effort, renewal'),
  (7, 'Punarvasu', 'Jupiter', 'beweglich', 'Aditi', 'Rückkehr, Erneuerung des Lichts', 'movable', 'Aditi', 'return, renewal of light'),
  (8, 'Pushya', 'Saturn', 'leicht, schnell', 'Brihaspati', 'Nahrung, Schutz', 'light, swift', 'Brihaspati', 'nourishment, protection'),
  (9, 'Ashlesha', 'Mercury', 'scharf', 'Nagas (Schlangen)', 'Umschlingen, hypnotische Kraft', 'sharp', 'Nagas (serpents)', 'entwining, hypnotic power'),
  (10, 'Magha', 'Ketu', 'grimmig', 'Pitris (Ahnen)', 'Tradition, Thron der Ahnen', 'fierce', 'Pitris (ancestors)', 'tradition, throne of the ancestors'),
  (11, 'Purva Phalguni', 'Venus', 'grimmig', 'Bhaga', 'Genuss, Ruhe, Zeugung', 'fierce', 'Bhaga', 'pleasure, rest, procreation'),
  (12, 'Uttara Phalguni', 'Sun', 'fest', 'Aryaman', 'Gönnerschaft, Verträge, Freundschaft', 'fixed', 'Aryaman', 'patronage, contracts, friendship'),
  (13, 'Hasta', 'Moon', 'leicht, schnell', 'Savitar', 'Geschick der Hand', 'light, swift', 'Savitar', 'skill of the hand'),
  (14, 'Chitra', 'Mars', 'sanft', 'Tvashtar (Vishvakarma)', 'Glanz, Handwerkskunst', 'soft', 'Tvashtar (Vishvakarma)', 'brilliance, craftsmanship'),
  (15, 'Svati', 'Rahu', 'beweglich', 'Vayu', 'Unabhängigkeit, Beweglichkeit', 'movable', 'Vayu', 'independence, flexibility'),
  (16, 'Vishakha', 'Jupiter', 'gemischt', 'Indra und Agni', 'Zielstrebigkeit, Erfolg', 'mixed', 'Indra and Agni', 'purpose, achievement'),
  (17, 'Anuradha', 'Saturn', 'sanft', 'Mitra', 'Freundschaft, Hingabe', 'soft', 'Mitra', 'friendship, devotion'),
  (18, 'Jyeshtha', 'Mercury', 'scharf', 'Indra', 'Vorrang, Schutz', 'sharp', 'Indra', 'seniority, protection'),
  (19, 'Mula', 'Ketu', 'scharf', 'Nirriti', 'Wurzel, Zerstören um neu zu bauen', 'sharp', 'Nirriti', 'root, destroying to rebuild'),
  (20, 'Purva Ashadha', 'Venus', 'grimmig', 'Apas (Wasser)', 'Unbesiegbarkeit, Reinigung', 'fierce', 'Apas (waters)', 'invincibility, purification'),
  (21, 'Uttara Ashadha', 'Sun', 'fest', 'Vishvedevas', 'Endgültiger Sieg', 'fixed', 'Vishvedevas', 'final victory'),
  (22, 'Shravana', 'Moon', 'beweglich', 'Vishnu', 'Zuhören, Lernen', 'movable', 'Vishnu', 'listening, learning'),
  (23, 'Dhanishtha', 'Mars', 'beweglich', 'Vasus', 'Reichtum, Rhythmus', 'movable', 'Vasus', 'wealth, rhythm'),
  (24, 'Shatabhisha', 'Rahu', 'beweglich', 'Varuna', 'Heilung, Geheimnisse', 'movable', 'Varuna', 'healing, secrets'),
  (25, 'Purva Bhadrapada', 'Jupiter', 'grimmig', 'Aja Ekapada', 'Feuer der Wandlung', 'fierce', 'Aja Ekapada', 'fire of transformation'),
  (26, 'Uttara Bhadrapada', 'Saturn', 'fest', 'Ahir Budhnya', 'Tiefe, Weisheit, Stabilität', 'fixed', 'Ahir Budhnya', 'depth, wisdom, stability'),
  (27, 'Revati', 'Mercury', 'sanft', 'Pushan', 'Nahrung, sichere Reise, Vollendung', 'soft', 'Pushan', 'nourishment, safe journey, completion')),
-- the German names of the lords
g(en, de) AS (VALUES ('Sun', 'Sonne'), ('Moon', 'Mond'), ('Mars', 'Mars'), ('Mercury', 'Merkur'), ('Jupiter', 'Jupiter'),
  ('Venus', 'Venus'), ('Saturn', 'Saturn'), ('Rahu', 'Rahu'), ('Ketu', 'Ketu'))
INSERT INTO hilfe_nakshatras
  SELECT 1, n.nr, n.name, n.name || ': Mondhaus ' || n.nr || ' unter der Herrschaft von ' || g.de || ' - ' || n.b || '.', e, i, b
    FROM n JOIN g ON g.en = n.lord
  UNION ALL
  SELECT 2, nr, name, name || ': lunar mansion ' || nr || ' ruled by ' || lord || ' - ' || b2 || '.', e2, i2, b2 FROM n;
